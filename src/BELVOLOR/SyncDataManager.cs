/*
 * Buffers broadcast player-action frames for a synced battle and hands them out by FrameId order.
 * Incoming frames are stored once per FrameId. GetNextFrameData asks for the frame right after the
 * last processed one, and OnFrameProcessed removes that frame and advances the counter.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class SyncDataManager : HUSingleton<SyncDataManager>
    {
        private List<Gamelogic.resBoradcastPlayerActions> _frameDataLst = new List<Gamelogic.resBoradcastPlayerActions>();
        private int _lastProcessedFrameId = 0;
        private int _lastSendFrameId = 0;
        
        public int CachedFrameCount
        {
            get { return _frameDataLst.Count; }
        }

        public Gamelogic.resBoradcastPlayerActions GetNextFrameData()
        {
            // After frame 7 is processed it looks for FrameId 8; a buffered frame 9 is not
            // returned until 8 has arrived.
            return _frameDataLst.FindInternal(t => t.FrameId == _lastProcessedFrameId+1);
        }

        public void OnSyncBattleStarted()
        {
            // Resets the counter so the first frame expected is 1; frames already buffered are not
            // cleared here.
            _lastProcessedFrameId = 0;
        }

        public void OnSyncBattleEnd()
        {
            _frameDataLst.Clear();
        }

        public void OnFrameProcessed(Gamelogic.resBoradcastPlayerActions frameData)
        {
            if (_frameDataLst.Contains(frameData))
            {
                _frameDataLst.Remove(frameData);
                _lastProcessedFrameId = frameData.FrameId;
            }
        }

        public void OnReceiveFrameData(Gamelogic.resBoradcastPlayerActions newFrameData)
        {
            if (!_frameDataLst.Exists(t => t.FrameId == newFrameData.FrameId))
            {
                _frameDataLst.Add(newFrameData);
            }
            else
            {
                MMLogger.Log("已经存在相同的帧" + newFrameData.FrameId);
            }
        }

    }
}
