/*
 * Collection helpers that widen a HeroInfo list to ITeamPosHero, drop nulls while turning an array
 * into a list, and make a shallow array copy.
 */
using Gamelogic;
using MMLib;
using System.Collections.Generic;
using UnityEngine;


namespace BELVOLOR
{
	public static class CommonUtil
	{
		public static List<ITeamPosHero> GetTeamPosList(this List<HeroInfo> baseHeroes)
		{
			List<ITeamPosHero> result = new List<ITeamPosHero>();
			for (int i = 0; i < baseHeroes.Count; i++)
			{
				result.Add(baseHeroes[i]);
			}
			return result;
		}

		/// <summary>
		/// Keeps the order of the non-null entries, so {a, null, b} gives [a, b]. The array itself
		/// must not be null.
		/// </summary>
		public static List<T> ArrayToListKickingNull<T>(T[] array) where T : class
		{
			List<T> result = new List<T>();
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i] == null)
					continue;
				result.Add(array[i]);
			}
			return result;
		}

		/// <summary>
		/// Element references are shared between the two arrays, and a null source returns null.
		/// </summary>
		public static T[] CopyArray<T>(T[] sourceArray)
		{
			if (sourceArray == null)
				return null;

			T[] newArray = new T[sourceArray.Length];
			for (int i = 0; i < newArray.Length; i++)
				newArray[i] = sourceArray[i];
			return newArray;
		}
	}
}
