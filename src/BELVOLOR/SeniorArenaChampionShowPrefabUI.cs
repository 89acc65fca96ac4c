/*
 * Draws one row of the champion honor list. A single static instance is reused for every cell.
 * ReloadContent binds its fields to one cell's transform, and Refresh then writes one record's
 * head icon, frame, name, level, score, power, guild name and date into those fields. The two must
 * therefore be called in that order for each cell.
 */
using MMLib;
using MMLib.UI;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class SeniorArenaChampionShowPrefabUI : LoopMonoBase
    {
        public static SeniorArenaChampionShowPrefabUI Instance = new SeniorArenaChampionShowPrefabUI();

        private Image headIcon;

        private Text nameLabel;

        private Text levelLabel;

        private Text powerLabel;

        private Text scoreLabel;

        private Text guildNameLabel;

        private Text winTimeLabel;

        private Image frame;

        /// <summary>
        /// Rows have no clickable parts, so nothing is wired here.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
        }

        public override void ReloadContent(Transform transform)
        {
            headIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
            nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            levelLabel = UIUtil.FindComponent<Text>(transform, "levelLabel");
            powerLabel = UIUtil.FindComponent<Text>(transform, "powerLabel");
            scoreLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
            guildNameLabel = UIUtil.FindComponent<Text>(transform, "guildNameLabel");
            winTimeLabel = UIUtil.FindComponent<Text>(transform, "dateLabel");
            frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            // Assumes the entry is a SeniorArenaChampionShowLoopData whose record and pdData are
            // set; any other entry type gives null here.
            SeniorArenaChampionShowLoopData seniorArenaChampionShowLoopData = data as SeniorArenaChampionShowLoopData;
            headIcon.sprite = UIUtil.GetHeadIconSprite(seniorArenaChampionShowLoopData.data.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(seniorArenaChampionShowLoopData.data.pdData.HeadFrameId);
            nameLabel.text = seniorArenaChampionShowLoopData.data.Name;
            levelLabel.text = seniorArenaChampionShowLoopData.data.Level.ToString();
            scoreLabel.text = seniorArenaChampionShowLoopData.data.Score.ToString();
            powerLabel.text = seniorArenaChampionShowLoopData.data.FightPower.ToString();
            guildNameLabel.text = seniorArenaChampionShowLoopData.data.GuildName;
            // Keeps only the text before the first space, so 'A B' shows 'A'; a value with no
            // space is shown whole.
            winTimeLabel.text = seniorArenaChampionShowLoopData.data.ChampionTime.Split(' ')[0];
        }
    }
}
