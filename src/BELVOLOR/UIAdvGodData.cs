/*
 * Window data holding a grid cell's info and its index.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIAdvGodData : UIBaseData
	{
		public AdvGridInfo GridInfo;
		public int GridIndex;
	}
	
}
