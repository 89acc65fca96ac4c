/*
 * Shared state for a fight cinema, stored on the state machine blackboard under KEY. It holds the
 * current storyboard and at most one entity per storyboard.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
	public class GPFightCinemaBlackboard
	{
		public const string KEY = "GPFightCinemaBlackboard";

		protected Dictionary<GameplayFightCinema.ECameraStoryboard, GPFightCinemaEntity> m_Entitys = new Dictionary<GameplayFightCinema.ECameraStoryboard, GPFightCinemaEntity>();

		public GameplayFightCinema.ECameraStoryboard CurrentStoryboard;

		/// <summary>
		/// Reading a storyboard that has no entity returns null; setting one replaces any existing
		/// entry.
		/// </summary>
		public GPFightCinemaEntity this[GameplayFightCinema.ECameraStoryboard index]
		{
			get
			{
				GPFightCinemaEntity result = null;
				m_Entitys.TryGetValue(index, out result);
				return result;
			}
			set
			{
				m_Entitys[index] = value;
			}
		}
	}
}
