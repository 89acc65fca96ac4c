/*
 * Receives completion codes from the GCloudVoice engine for message-key apply, record upload,
 * record download and file playback, and turns them into log lines, blackboard entries and
 * numbered events on the "Logic2UI" channel of MMMessageSystem. Upload and download success both
 * store the file ID under "NewVoiceFileID" before casting their event, so UI handlers for 82 and
 * 84 can read it, and download success then goes on to PlayRecordedFile. Playback completion
 * reports _curPlayingFileId under "StopPlayingVoice" with event 90. _basePath chooses where
 * recordings live on each platform.
 */
using UnityEngine;
using gcloud_voice;
using MMLib;

namespace BELVOLOR
{
    public class VoiceChatManager : HUSingleton<VoiceChatManager>
    {
        private IGCloudVoice _edVoiceEngine;
        /// <summary>
        /// OnPlayRecordFilComplete publishes this as the stopped file, so it must name the file
        /// being played when that callback fires.
        /// </summary>
        private string _curPlayingFileId;
        private bool _isInit;

        private string _basePath
        {
            get
            {
                // iOS and Android builds use the per-app persistentDataPath, and every other
                // platform, including the editor, uses the fixed D:/ drive root. Both results end
                // in a slash so a file name can be appended directly.
                if (Application.platform == RuntimePlatform.IPhonePlayer
                    || Application.platform == RuntimePlatform.Android)
                {
                    return Application.persistentDataPath + "/";
                }
                else
                {
                    return "D:/";
                }
            }
        }

        // 初始化
        public void Init()
        {
        }

        #region 语音回调
        private void OnApplyCompelete(IGCloudVoice.GCloudVoiceCompleteCode code)
        {
            // Only GV_ON_MESSAGE_KEY_APPLIED_SUCC counts as success; every other code is logged as
            // an error and nothing else happens.
            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC)
            {
                Debug.Log("OnApplyMessageKeyComplete success");
            }
            else
            {
                Debug.Log("OnApplyMessageKeyComplete error");
            }
        }

        /// <summary>
        /// 上传语音文件回调
        /// </summary>
        private void OnUploadReccordFileComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid)
        {
            // The blackboard write comes before CastEvent(82), so listeners find the new ID when
            // the event arrives. A failure casts 83 and leaves any earlier NewVoiceFileID value in
            // place.
            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE)
            {
                Debug.Log("OnUploadRecordFile success");

                //把新FILEID放入黑板
                GS2CSHandler.BlackBoard.WriteInfo("NewVoiceFileID", fileid);

                //派发事件通知UI
                HUSingleton<MMMessageSystem>.Instance.CastEvent(82, "Logic2UI");
            }
            else
            {
                Debug.Log("OnUploadRecordFile error");

                //派发事件通知UI
                HUSingleton<MMMessageSystem>.Instance.CastEvent(83, "Logic2UI");
            }
        }

        /// <summary>
        /// 语音下载回调
        /// </summary>
        private void OnDownloadRecordFileComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid)
        {
            // Follows the upload pattern with events 84 and 85, and on success the downloaded ID
            // overwrites the same NewVoiceFileID key.
            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE)
            {
                Debug.Log("OnDownloadRecordFile success");

                //把新FILEID放入黑板
                GS2CSHandler.BlackBoard.WriteInfo("NewVoiceFileID", fileid);

                //派发事件通知UI
                HUSingleton<MMMessageSystem>.Instance.CastEvent(84, "Logic2UI");

                // Playback starts only on success, after the UI has already been sent event 84.
                PlayRecordedFile(fileid);
            }
            else
            {
                Debug.Log("OnDownloadRecordFile error");

                //派发事件通知UI
                HUSingleton<MMMessageSystem>.Instance.CastEvent(85, "Logic2UI");
            }
        }

        /// <summary>
        /// 录音播放完毕回调
        /// </summary>
        private void OnPlayRecordFilComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath)
        {
            // On GV_ON_PLAYFILE_DONE the stopped file is reported from _curPlayingFileId rather
            // than from the filepath argument.
            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE)
            {
                Debug.Log("OnPlayFile Success");

                GS2CSHandler.BlackBoard.WriteInfo("StopPlayingVoice", _curPlayingFileId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(90, "Logic2UI");
            }
            else
            {
                // Errors are only logged, with no blackboard write or event, so the UI gets no
                // stop notice after a failed playback.
                Debug.Log("OnPlayFile error");
            }
        }
        #endregion

        #region Operation
        /// <summary>
        /// 开始录音
        /// </summary>
        public void StartRecording()
        {
        }

        /// <summary>
        /// 结束录制
        /// </summary>
        public void StopRecording()
        {
        }

        /// <summary>
        /// 取消发送，结束录音
        /// </summary>
        public void CancelRecording()
        {
        }

        /// <summary>
        /// 上传录音文件
        /// </summary>
        public void UploadRecordedFile()
        {
        }

        /// <summary>
        /// 下载语音文件
        /// </summary>
        public void DownloadRecordedFile(string fileId)
        {
        }

        /// <summary>
        /// 尝试播放语音文件
        /// </summary>
        public void TryPlayRecordedFile(string fileId)
        {
        }

        /// <summary>
        /// 播放语音文件
        /// </summary>
        public void PlayRecordedFile(string fileId)
        {
        }

        /// <summary>
        /// 停止语音文件播放
        /// </summary>
        public void StopPlaying()
        {
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void OnUpdate()
        {
        }

        public void Terminate()
        {
        }
        #endregion

        #region Unity own functions
        private void OnApplicationPause(bool pauseStatus)
        {
        }

        private void OnApplicationQuit()
        {
        }

        private void Update()
        {
        }
        #endregion
    }
}
