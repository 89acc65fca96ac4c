using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The game keeps its state in static singletons and one engine loop: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    internal static class TestEnvironment
    {
        // PlayerPrefs and saved files go to a fresh folder beside the test binaries, not to the player's <root>/.player.
        [ModuleInitializer]
        internal static void Init()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "test-player");
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Environment.SetEnvironmentVariable("GAME_PERSISTENT_PATH", path);
        }

        // The repository root: GAME_ROOT, else the first folder upward from the test binaries holding Assets/Contents.
        internal static string Root
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("GAME_ROOT");
                if (!string.IsNullOrEmpty(env))
                {
                    return Path.GetFullPath(env);
                }
                for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    if (Directory.Exists(Path.Combine(dir.FullName, "Assets", "Contents")))
                    {
                        return dir.FullName;
                    }
                }
                throw new DirectoryNotFoundException("no Assets/Contents above " + AppContext.BaseDirectory);
            }
        }
    }
}
