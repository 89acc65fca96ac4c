/*
 * Tests framework services against shipped content: config loading through ResourceManager, the
 * release-and-reuse pool in ObjectManager, text lookup and language switching in
 * LocalizationHelper, section timing in FrameProfilerManager, and the event order of MouseInput.
 * xUnit builds a new instance for each test, so the constructor resets EngineLoop and turns on
 * ThrowExceptions before every test, and Dispose turns it off afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MMLib;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The framework's resource and object loading and its localisation, on the shipped content.
    public class FrameworkTests : IDisposable
    {
        /// <summary>
        /// The path is relative to TestEnvironment.Root; the first test reads the same file
        /// straight from disk to get the expected text.
        /// </summary>
        private const string Table = "Assets/Contents/Json/HeroTemplateData.txt";
        private const string Canvas = "Assets/Contents/Prefab/UI/UICanvas.prefab";

        public FrameworkTests()
        {
            EngineLoop.Reset();
            EngineLoop.ThrowExceptions = true;
        }

        public void Dispose()
        {
            EngineLoop.ThrowExceptions = false;
        }

        [Fact]
        public void LoadConfigReadsAShippedTableAndGivesNullForAMissingOne()
        {
            TextAsset table = ResourceManager.Instance.LoadConfig(Table);

            Assert.Equal(File.ReadAllText(Path.Combine(TestEnvironment.Root, Table)), table.text);
            // A table that is not there gives null rather than an exception.
            Assert.Null(ResourceManager.Instance.LoadConfig("Assets/Contents/Json/NoSuchTable.txt"));
        }

        [Fact]
        public void InstantiateBuildsThePrefabTreeAndReusesAReleasedInstance()
        {
            var first = new GameObject("First").transform;
            var second = new GameObject("Second").transform;

            GameObject canvas = ObjectManager.Instance.Instantiate(Canvas, first);
            // Top/GlobalMask is a nested child of the prefab, so finding it shows that the whole
            // tree was built, not just the root.
            Assert.NotNull(canvas.transform.Find("Top/GlobalMask"));
            Assert.Equal(first, canvas.transform.parent);

            // Release deactivates the instance but keeps it. The next Instantiate of the same path
            // hands back that very object, active again and moved under the new parent.
            ObjectManager.Instance.ReleaseObject(canvas);
            Assert.False(canvas.activeSelf);
            GameObject again = ObjectManager.Instance.Instantiate(Canvas, second);

            Assert.Same(canvas, again);
            Assert.True(again.activeSelf);
            Assert.Equal(second, again.transform.parent);
        }

        [Fact]
        public void ReleasedInstancesDestroyedWithTheirParentOrUntrackedAreNotReused()
        {
            var parent = new GameObject("Parent").transform;
            GameObject pooled = ObjectManager.Instance.Instantiate(Canvas, parent);
            ObjectManager.Instance.ReleaseObject(pooled);
            // The pooled instance is destroyed along with its parent. The untracked one, made by
            // InstantiateWithoutCache, is released anyway. Both are checked after the frame below,
            // once the destroys have taken effect.
            UnityEngine.Object.Destroy(parent.gameObject);
            GameObject untracked = ObjectManager.Instance.InstantiateWithoutCache(Canvas, null);
            ObjectManager.Instance.ReleaseObject(untracked);
            EngineLoop.Frame(0.1f);

            GameObject fresh = ObjectManager.Instance.Instantiate(Canvas, null);

            // This is UnityEngine.Object's overloaded ==, which reports a destroyed object as null
            // even though the C# reference is still set.
            Assert.True(pooled == null);
            Assert.True(untracked == null);
            // Neither destroyed object was handed back, so the pool built a fresh instance.
            Assert.NotSame(pooled, fresh);
            Assert.True(fresh != null && fresh.activeSelf);
        }

        [Fact]
        public void FormatStringFillsAShippedPatternAndFallsBackToTheKeyOrTheDefault()
        {
            // The second file does not exist. The first still loads, as the formatted text below
            // shows.
            LocalizationHelper.Instance.InitLocalData(new List<string>
            {
                "Assets/Contents/Json/Local_CS_Trans_JG.txt",
                "Assets/Contents/Json/NoSuchLocalFile.txt",
            });

            // The shipped pattern for Local_CS_JG_25 has its {0} filled with 5, giving "Lv.5".
            Assert.Equal("Lv.5", LocalizationHelper.FormatString("Local_CS_JG_25", 5));
            // An unknown key comes back as the key itself. GetStaticString returns the given
            // default instead.
            Assert.Equal("Local_No_Such_Key", LocalizationHelper.FormatString("Local_No_Such_Key"));
            Assert.Equal("fallback", LocalizationHelper.GetStaticString("Local_No_Such_Key", "fallback"));
        }

        [Fact]
        public void ChangeLanguageReloadsTheTextsFallsBackToCNAndIsKeptForTheNextStart()
        {
            // A row without the chosen language's column: written beside the test binaries, loaded by its root-relative path.
            string file = Path.Combine(AppContext.BaseDirectory, "test-player", "LocalTest.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // T_CnOnly has no TW column; it exercises the fallback to CN.
            File.WriteAllText(file, "[{\"Key\":\"T_Both\",\"CN\":\"cn {0}\",\"TW\":\"tw {0}\"},{\"Key\":\"T_CnOnly\",\"CN\":\"cn only\"}]");
            // InitLocalData takes paths relative to the root, so the absolute temp path is
            // converted.
            LocalizationHelper.Instance.InitLocalData(new List<string> { Path.GetRelativePath(TestEnvironment.Root, file) });
            try
            {
                Assert.Equal("cn 1", LocalizationHelper.FormatString("T_Both", 1));

                LocalizationHelper.Instance.ChangeLanguage(Language.TW);

                Assert.Equal("tw 1", LocalizationHelper.FormatString("T_Both", 1));
                Assert.Equal("cn only", LocalizationHelper.FormatString("T_CnOnly"));
                // A freshly built helper already reports TW, which shows the choice was saved.
                Assert.Equal(Language.TW, new LocalizationHelper().CurLanguage);
            }
            finally
            {
                // Restores CN so the saved language does not carry over into other tests.
                LocalizationHelper.Instance.ChangeLanguage(Language.CN);
            }
        }

        // A section begun and ended 20 ms apart carries about that many milliseconds. The profiler's methods are
        // compiled out at call sites without ENABLE_FRAME_PROFILER, so they are invoked by name.
        [Fact]
        public void ProfilerSectionCarriesTheTimeBetweenItsBeginAndEnd()
        {
            var profiler = new FrameProfilerManager();
            Type type = typeof(FrameProfilerManager);
            type.GetMethod("EnableFrameProfiler").Invoke(profiler, null);
            // Invoke needs every parameter supplied positionally, including ones with defaults.
            type.GetMethod("BeginProfiler").Invoke(profiler, new object[] { "Section", "", 0, 0, "", "" });
            System.Threading.Thread.Sleep(20);
            type.GetMethod("EndProfiler").Invoke(profiler, null);

            // m_Root is private. Its first child is the section begun above.
            var root = (ProfilerEntity)type.GetField("m_Root", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(profiler);
            // The thread slept 20 ms; the bounds leave room for timer and scheduling slack.
            Assert.InRange(root.EntityChild[0].fUseTime, 15f, 5000f);
        }

        // A click whose press and release land in one frame sends Down, then Up.
        [Fact]
        public void MouseInputSendsUpAfterDownForAClickWithinOneFrame()
        {
            var input = new MouseInput();
            var events = new List<string>();
            input.OnDown += (i, n) => events.Add("Down");
            input.OnUp += (i, n) => events.Add("Up");
            Input.ClickMouse();
            input.OnUpdate();
            EngineLoop.Frame(0.1f);

            // Exactly two events, and Down must come before Up.
            Assert.Equal(new[] { "Down", "Up" }, events);
        }
    }
}
