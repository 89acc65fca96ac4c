/*
 * Counts down in whole seconds when Update is called once per frame: Time.deltaTime accumulates,
 * each full second lowers the count by one and reports the new value, and reaching zero runs the
 * finish callback once.
 */
using UnityEngine;
using System;


namespace MMLib
{
    public class SimpleTimer
    {
        private float _accuTime = 0.0f;
        private int _leftSec = 0;

        private Action<int> _onUpdate;
        private Action      _onFinish;

        //设置起始值，单位秒
        public void SetValue(int value)
        {
            _leftSec = value;
        }
        //设置刷新时执行的方法
        public void SetOnUpdate(Action<int> onUpdate)
        {
            _onUpdate = onUpdate;
        }
        //设置结束时执行的方法
        public void SetOnFinished(Action onFinish)
        {
            _onFinish = onFinish;
        }

        //更新倒计时
        public void Update()
        {
            if( _leftSec > 0)
            {
                _accuTime += Time.deltaTime;
                if(_accuTime >= 1.0f)
                {
                    // Subtracting instead of resetting keeps the overshoot, so 1.02 leaves 0.02;
                    // at most one second is counted per call, so a long frame is made up over
                    // later calls.
                    _accuTime -= 1.0f;
                    _leftSec--;

                    if(_onUpdate !=null)
                    {
                        _onUpdate(_leftSec);
                    }

                    if(_leftSec <=0 && _onFinish!=null)
                    {
                        _onFinish();
                    }
                }
            }
        }
    }

}
