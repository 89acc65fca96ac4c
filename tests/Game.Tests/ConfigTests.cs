/*
 * Loads the shipped data tables in the game's start order and checks them against the stub
 * server's player data and the resource validator. One test follows the login answer's heroes to
 * their skills, its stage to chapter, monsters and bosses, and its user icon to a path, each
 * through the managers. Another derives a validator that can switch on platform enforcement, and
 * shows edited table text refused once enforcement is on and all text refused after Terminate.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using BELVOLOR;
using MMLib;
using Xunit;

namespace Game.Tests
{
    // The data side loads the shipped tables, and the tables hold what the jobs ask of them.
    public class ConfigTests
    {
        // The game's start order: the validator, then ConfigManager (GameMain.StartGame).
        private static bool LoadConfig()
        {
            HUSingleton<ResourceValidator>.Instance.Intialize();
            return HUSingleton<ConfigManager>.Instance.Initialize();
        }

        [Fact]
        public void InitializeSucceedsOnTheShippedContent()
        {
            Assert.True(LoadConfig());
            Assert.Equal("Arthur", LocalizationHelper.FormatString("Hero_Name_1001"));
        }

        [Fact]
        public void TheServersPlayerAndStageExistInTheTables()
        {
            Assert.True(LoadConfig());
            JsonElement login = ReadPlayerData().GetProperty("responses").GetProperty("ResLogin");
            JsonElement game = login.GetProperty("UserGameData");

            foreach (JsonElement hero in login.GetProperty("MyHeroList").EnumerateArray())
            {
                int heroId = hero.GetProperty("HeroBaseID").GetInt32();
                HeroInfoTemplate template = HeroManager.Instance.GetTemplateHeroInfo(heroId);
                Assert.True(template != null, "hero " + heroId);
                // Each value of the group's Skills map is an array of skill ids; flattening them
                // gives every id the hero can use, and an empty result fails the test.
                int[] skills = SkillManager.Instance.GetSkillGroupInfo(template.SkillGroupId).Skills.Values.SelectMany(s => s).ToArray();
                Assert.NotEmpty(skills);
                Assert.All(skills, id => Assert.True(SkillManager.Instance.GetSkillInfoTemplate(id) != null, "hero " + heroId + " skill " + id));
            }

            int stageId = game.GetProperty("StageId").GetInt32();
            StageInfo stage = StageManager.Instance.GetStageInfoById(stageId);
            Assert.NotNull(stage);
            Assert.NotNull(StageManager.Instance.GetCurrentChapter(stageId));
            Assert.All(stage.PossibleMonsterIds, id => Assert.NotNull(MonsterManager.Instance.GetTemplateMonsterInfo(id)));
            Assert.All(StageManager.Instance.GetBoss(stageId), boss => Assert.NotNull(boss));

            // UserIconId is itself a JSON string holding an object, so it is parsed a second time
            // to reach HeadIconId.
            int iconId = JsonDocument.Parse(game.GetProperty("UserIconId").GetString()).RootElement.GetProperty("HeadIconId").GetInt32();
            Assert.NotNull(HeroManager.Instance.GetUserIconPath(iconId));
        }

        [Fact]
        public void TheValidatorChecksTablesOnlyWhereThePlatformEnforcesIt()
        {
            var validator = new MobileValidator();
            validator.Intialize();
            const string path = "Assets/Contents/Json/HeroTemplateData.txt";
            string text = File.ReadAllText(Path.Combine(TestEnvironment.Root, path));
            // Turning a 3-star entry into 5 stars changes the content but keeps it well-formed
            // JSON; if the table held no "Star":3, the text would stay unchanged and the later
            // refusal assert would fail.
            string tampered = text.Replace("\"Star\":3", "\"Star\":5");

            // On this desktop player every table passes, edited or not.
            Assert.True(validator.IsValid(path, tampered));

            // On a phone the shipped tables match ResValidator.bytes and an edited one is refused.
            validator.EnforceAsOnMobile();
            var loaded = new Dictionary<string, string>();
            // This overload fills the dictionary with the tables it checked, keyed by path, so the
            // hero table's path must appear among its keys.
            Assert.True(validator.IsValid(loaded));
            Assert.Contains(path, loaded.Keys);
            Assert.False(validator.IsValid(path, tampered));

            validator.Terminate();
            Assert.False(validator.IsValid(path, text));
        }

        private sealed class MobileValidator : ResourceValidator
        {
            public void EnforceAsOnMobile()
            {
                // Switches on the protected flag, making IsValid compare text against the
                // validator's data instead of passing it.
                m_bEnableCurrentPlatform = true;
            }
        }

        private static JsonElement ReadPlayerData()
        {
            string file = Path.Combine(TestEnvironment.Root, "stubs/Server/data/player.json");
            // The stub file may hold comments and trailing commas, which the default JsonDocument
            // options reject.
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            return JsonDocument.Parse(File.ReadAllText(file), options).RootElement;
        }
    }
}
