// Stand-in for spine-csharp's AnimationState and TrackEntry: animations are recorded per track, and a one-shot animation reports Complete on the next update.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        internal Animation(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class TrackEntry
    {
        internal TrackEntry(int trackIndex, string animationName, bool loop)
        {
            TrackIndex = trackIndex;
            Animation = new Animation(animationName);
            Loop = loop;
        }

        public int TrackIndex { get; private set; }

        public Animation Animation { get; private set; }

        public bool Loop { get; private set; }

        internal bool completed;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public event TrackEntryDelegate Complete;

        internal object owner;

        // The playing entry of each track, and the entries queued behind it by AddAnimation.
        private readonly SortedDictionary<int, TrackEntry> _current = new SortedDictionary<int, TrackEntry>();
        private readonly Dictionary<int, Queue<TrackEntry>> _queued = new Dictionary<int, Queue<TrackEntry>>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = new TrackEntry(trackIndex, animationName, loop);
            _current[trackIndex] = entry;
            _queued.Remove(trackIndex);
            return entry;
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            if (!_current.ContainsKey(trackIndex))
            {
                return SetAnimation(trackIndex, animationName, loop);
            }
            TrackEntry entry = new TrackEntry(trackIndex, animationName, loop);
            Queue<TrackEntry> queue;
            if (!_queued.TryGetValue(trackIndex, out queue))
            {
                queue = new Queue<TrackEntry>();
                _queued[trackIndex] = queue;
            }
            queue.Enqueue(entry);
            return entry;
        }

        public void ClearTracks()
        {
            _current.Clear();
            _queued.Clear();
        }

        /// <summary>
        /// Ends each track's one-shot animation (or a loop with a queued follower): fires Complete once,
        /// then starts the queued entry. A finished one-shot stays current, as on its last frame.
        /// </summary>
        internal void Update(float delta)
        {
            if (_current.Count == 0)
            {
                return;
            }
            foreach (TrackEntry entry in new List<TrackEntry>(_current.Values))
            {
                TrackEntry playing;
                if (entry.completed || !_current.TryGetValue(entry.TrackIndex, out playing) || playing != entry)
                {
                    // Done already, or a handler of an earlier track changed this one.
                    continue;
                }
                Queue<TrackEntry> queue;
                bool hasNext = _queued.TryGetValue(entry.TrackIndex, out queue) && queue.Count > 0;
                if (entry.Loop && !hasNext)
                {
                    continue;
                }
                entry.completed = true;
                if (hasNext)
                {
                    _current[entry.TrackIndex] = queue.Dequeue();
                }
                if (Complete != null)
                {
                    Complete(entry);
                }
            }
        }

        /// <summary>The entry playing (or last played) on a track, or null.</summary>
        public TrackEntry GetCurrent(int trackIndex)
        {
            TrackEntry entry;
            return _current.TryGetValue(trackIndex, out entry) ? entry : null;
        }
    }
}
