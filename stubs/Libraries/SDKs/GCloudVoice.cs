// Stand-in for Tencent GCloudVoice (namespace gcloud_voice): only the engine type and its completion codes; no voice is recorded or played.
namespace gcloud_voice
{
    public abstract class IGCloudVoice
    {
        public enum GCloudVoiceCompleteCode
        {
            GV_ON_MESSAGE_KEY_APPLIED_SUCC,
            GV_ON_UPLOAD_RECORD_DONE,
            GV_ON_DOWNLOAD_RECORD_DONE,
            GV_ON_PLAYFILE_DONE
        }
    }
}
