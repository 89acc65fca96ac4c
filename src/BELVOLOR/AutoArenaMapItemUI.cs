/*
 * Shows one player slot on the auto arena map with head icon, frame and a name cut to fit a fixed
 * width. The width is measured by summing glyph advances from a font at size 18. A userID of 0
 * marks an empty slot, and clicks on it send no request; otherwise a click requests that user's
 * rank details.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	public class AutoArenaMapItemUI : DecorateMono
	{
		/// <summary>
		/// Zero means the slot is empty; SetUI sets it and SetEmpty resets it.
		/// </summary>
		public long userID;

		private PersonalDisplayData pdData;
		
		private Image icon;
		private Image frame;
		private Text nameLabel;
		
		private bool isInit = false;


		private void Init()
		{
			LoadContent();
			isInit = true;
			UIEventListener.Get(frame.gameObject).OnClick = (bt, sender) =>
			{
				// Empty slots ignore clicks, so no detail request goes out for id 0.
				if (userID == 0)
					return;
				CS2GSHandler.ReqRankUserDetail(userID.ToString());
			};
		}

		private void LoadContent()
		{
			icon = UIUtil.FindComponent<Image>(transform, "iconMask/headIcon");
			frame = UIUtil.FindComponent<Image>(transform, "frame");
			nameLabel = UIUtil.FindComponent<Text>(transform, "name");

		}

		public void SetUI(long id, PersonalDisplayData pdData, string name)
		{
			if(!isInit)Init();
			
			this.pdData = pdData;
			userID = id;
			icon.sprite  =UIUtil.GetHeadIconSprite(pdData.HeadIconId);
			frame.sprite = UIUtil.GetHeroHeadFrameSprite(pdData.HeadFrameId);
			// Names wider than 72 get cut at the last prefix that still fits, plus "..": with each
			// glyph 14 wide, "ABCDEF" measures 84, the prefix "ABCDE" is 70 and "ABCDEF" is 84, so
			// the label becomes "ABCDE..".
			if (CalculatePrintedSize(name).x > 72)
			{
				for (int i = 0; i < name.Length; i++)
				{
					//用这个range来检测当前字符串对应像素长度的苏哥是否大于面板长度
					string range = name.Substring(0, i);
					//用于判定输入一个字后是否会超出 
					string increment = name.Substring(0, i + 1);
					if (CalculatePrintedSize(range).x <= 72 && CalculatePrintedSize(increment).x > 72)
					{
						nameLabel.text = range + "..";
					}
				}
			}
			else
			{
				nameLabel.text = name;
			}
		}

		public void SetEmpty()
		{
			if(!isInit)Init();
			
			userID = 0;
			nameLabel.text = "";
			frame.sprite = UISpriteManager.Instance.GetSprite("Other", "11_headframe_1");
			icon.sprite = UISpriteManager.Instance.GetSprite("HeroHeadIcon", "h_empty");
		}

		/// <summary>
		/// Returns the summed glyph advance as x, cut to an int, and the font size 18 as y; an
		/// empty string returns zero and skips loading the font.
		/// </summary>
		public Vector2 CalculatePrintedSize(string str)
		{
			//由于换行会有回车出现  首先判断是否还有后续内容
			if (str.Length == 0)
			{
				return new Vector2(0, 0);
			}
			Font temp_font = ResourceManager.Instance.Load<Font>("Assets/Contents/Fonts/FZY4JW.TTF");
			int fontSize = 18;
			string name = str;
			// Glyphs are requested into the font texture first so that GetCharacterInfo can return
			// data for each character at size 18.
			temp_font.RequestCharactersInTexture(name, fontSize, FontStyle.Normal);
			CharacterInfo characterInfo;//定义一个空的characterInfo，将得到的信息先存放进去
			float sumWidth = 0;
			for (int i = 0; i < name.Length; ++i)
			{
				//输入参数characterInfo[i], out characterInfo, fontsize。理解为name里面在i下标挑一个字取出来，
				//传入characterInfo[i]里，然后将其信息得出来，存在out characterInfo里面，fontsize则是设置要取的字的参数信息的字体大小
				temp_font.GetCharacterInfo(name[i], out characterInfo, fontSize);
				//当我们得知characterInfo[i]的信息后，我们可以通过advance得知它的长宽，累加得到全部字符的长宽
				sumWidth += characterInfo.advance;

			}
			//强制转换成int型
			var x = (int)sumWidth;

			
			return new Vector2(x, fontSize);
		}
	}
}
