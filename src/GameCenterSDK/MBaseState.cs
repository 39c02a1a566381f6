/*
 * Tracks whether one kind of SDK request is in flight, using a busy flag and a one-shot 35-second
 * timer. CheckCanRun claims the flag and arms the timer. StopAndClearRunState releases the flag
 * early; otherwise CheckFun releases it when the timer fires.
 */
using System.Timers;
using UnityEngine;

namespace GameCenterSDK
{
    /// <summary>
    /// 接口调用时带超时检测
    /// </summary>
    public class MBaseState
    {
        private string netMessage = "";
        private int netState = 0;
        /// <summary>
        /// 0 means idle and 1 means a request is pending; within this class only CheckCanRun sets
        /// it to 1.
        /// </summary>
        private int runState = 0;

        private Timer timeoutCheck;

        public int NetState { get => netState; set => netState = value; }

        public string NetMessage { get => netMessage; set => netMessage = value; }

        public int RunState { get => runState; set => runState = value; }
        public Timer TimeoutCheck { get => timeoutCheck; set => timeoutCheck = value; }

        public void StopAndClearRunState()
        {
            runState = 0;
            if (timeoutCheck != null)
            {
                timeoutCheck.Stop();
                timeoutCheck.Close();
            }

            timeoutCheck = null;
        }

        // 检测是否能运行
        public bool CheckCanRun()
        {
            // While a request is pending this returns false and changes nothing, so a repeated
            // call is refused; netState is reset so a value left by the previous request is not
            // read as this one's.
            if (runState == 0)
            {
                runState = 1;
                netState = 0;
                CheckTimeOut();
                return true;
            }
            else
            {
                return false;
            }
        }

        // 超时检测
        public void CheckTimeOut()
        {
            timeoutCheck = new Timer(35000);
            // With AutoReset false the timer fires once, 35000 ms after Start; Elapsed is raised
            // on a thread-pool thread, so CheckFun writes the flags off Unity's main thread.
            timeoutCheck.AutoReset = false;
            timeoutCheck.Enabled = true;
            timeoutCheck.Elapsed += new ElapsedEventHandler(CheckFun);

            timeoutCheck.Start();
        }

        // 超时检测事件
        public void CheckFun(object sender, ElapsedEventArgs e)
        {
            // Clears the busy flag, so a request whose callback never comes blocks new calls for
            // at most 35 s. A timer already stopped by StopAndClearRunState leaves the next
            // request's state alone.
            if (sender != timeoutCheck)
            {
                return;
            }
            netState = 0;
            runState = 0;
            Debug.Log("[TelbeRen]runstate:" + runState + " netstate" + netState);
        }
    }
}
