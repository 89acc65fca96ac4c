/*
 * Callbacks tied to one storyboard; OnKeyframeEvent runs from GameplayFightCinema.OnKeyFrame while
 * that storyboard is current.
 */
using System;

namespace BELVOLOR
{
	public class GPFightCinemaEntity
	{
		public Action OnKeyframeEvent;

		public Action OnCreatePlayer;
	}
}
