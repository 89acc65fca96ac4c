/*
 * Keeps the server's copy of the user's power current. OnUpdate feeds frame time into a 60-second
 * timer and uploads only when the recomputed power differs from the last value sent, and Terminate
 * forces an upload. It also holds the current hero power activity and reports heroes that match
 * it.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class ClientRecordDataManager : HUSingleton<ClientRecordDataManager>
    {
        private float _uploadUserPowerTimer;
        private int _lastUploadPower;
        private Gamelogic.ActivityHeroPowerData _heroPowerActivityData;

        public void UploadUserPower(bool immediately = false)
        {
            // The forced path skips the change check and leaves the timer and _lastUploadPower
            // untouched.
            if(immediately)
            {
                User.Me.UpdateUserPower();
                CS2GSHandler.ReqUploadUserPower();
                return;
            }
            _uploadUserPowerTimer += Time.deltaTime;
            // For example, at 30 frames per second this fires about every 1800 frames. The timer
            // resets whether or not an upload happened.
            if(_uploadUserPowerTimer >= 60f)
            {
                User.Me.UpdateUserPower();
                if (User.Me.UserPower != _lastUploadPower)
                {
                    CS2GSHandler.ReqUploadUserPower();
                    _lastUploadPower = User.Me.UserPower;
                }
                _uploadUserPowerTimer = 0;
            }
        }

        public void SetHeroPowerActivityData(Gamelogic.ActivityHeroPowerData data)
        {
            _heroPowerActivityData = data;
        }
        /// <summary>
        /// Sends nothing until SetHeroPowerActivityData has supplied data whose HeroBaseId equals
        /// heroBaseConfigId.
        /// </summary>
        public void CheckHeroPowerActivity(int heroBaseConfigId, int userHeroId)
        {
            if (_heroPowerActivityData != null && _heroPowerActivityData.HeroBaseId == heroBaseConfigId)
            {
                CS2GSHandler_Activity.ReqUpdateActivityHeroPower(_heroPowerActivityData.ActivityId, userHeroId);
            }
        }


        public void OnUpdate()
        {
            UploadUserPower();
        }

        public void Terminate()
        {
            UploadUserPower(true);
        }
    }
}
