/*
 * Fills one row of a scrolling champion list from an ArenaChampionShowLoopData entry. A single
 * shared instance serves every row: the scroll's handler first calls ReloadContent to point the
 * fields at the row's transform and then calls Refresh to write the head icon, frame, name, level,
 * power, score, guild name and champion date.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class ArenaChampionShowPrefabUI : LoopMonoBase
    {
        /// <summary>
        /// One shared instance is reused for every row, so its fields always belong to whichever
        /// row was bound last.
        /// </summary>
        public static ArenaChampionShowPrefabUI Instance = new ArenaChampionShowPrefabUI();

        private Image headIcon;
        private Text nameLabel;
        private Text levelLabel;
        private Text powerLabel;
        private Text scoreLabel;
        private Text guildNameLabel;
        private Text winTimeLabel;
        private Image frame;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            
        }

        /// <summary>
        /// Rebinds every field to the children of the given row; it must run before Refresh on the
        /// same row, or Refresh writes into the previously bound row.
        /// </summary>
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
            // The cast yields null for any other data type, which would fail on the next line.
            ArenaChampionShowLoopData showData = (data as ArenaChampionShowLoopData);
            headIcon.sprite = UIUtil.GetHeadIconSprite(showData.data.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(showData.data.pdData.HeadFrameId);
            nameLabel.text = showData.data.Name;
            levelLabel.text = showData.data.Level.ToString();
            scoreLabel.text = showData.data.Score.ToString();
            powerLabel.text = showData.data.FightPower.ToString();
            guildNameLabel.text = showData.data.GuildName;
            // Keeps only the text before the first space, so "A B" shows "A"; a string with no
            // space is shown whole.
            winTimeLabel.text = showData.data.ChampionTime.Split(new char[] { ' ' })[0];
        }
    }
}
