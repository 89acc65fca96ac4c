/*
 * Holds the hero detail window's inputs: the shown hero, the hero list, the source page, the
 * background page index and the tutorial flag.
 */
using System.Collections.Generic;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
	public class UIHeroDetailWindowData : UIBaseData
	{
		public HeroInfo DetailHeroInfo;
		public List<HeroInfo> MyAllHero;
		public SourcePageEnum source = SourcePageEnum.城堡;// 来源

		public int PageId = 1;//进入预览详情时,背景页面的索引
        
		public bool SendTutoEvent = true;
	}
}
