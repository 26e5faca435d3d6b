/*
 * Maps each interface sound (two success tones, two error tones and a click) to a file path held
 * by a MasterData.SIP instance and plays it through System.Media.SoundPlayer. Each public method
 * only picks a path and passes it to Play. Play creates a new SoundPlayer for every call and keeps
 * no reference to it.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using System;
using System.Media;
using System.Reflection;

namespace DropOff_EDI_Connect.Sound
{
    /// <summary>
    /// Plays the Sound\*.wav files of MasterData.SIP. Play returns at once and the sound plays on
    /// another thread; errors are only logged.
    /// </summary>
    public class SoundHelper
    {
        #region "Member Variables"
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Each helper has its own SIP instance, created with the helper. Its paths are read again
        /// on each play.
        /// </summary>
        private readonly MasterData.SIP vSIP = new MasterData.SIP();
        #endregion

        public void Sound_SIP_Success()
        {
            Play(vSIP.sip_success1);
        }

        public void Sound_SIP_Success2()
        {
            Play(vSIP.sip_success2);
        }

        public void Sound_SIP_Error()
        {
            Play(vSIP.sip_error1);
        }

        public void Sound_SIP_Error2()
        {
            Play(vSIP.sip_error2);
        }

        public void Sound_Click()
        {
            Play(vSIP.click);
        }

        private void Play(string soundLocation)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start " + soundLocation);
            try
            {
                SoundPlayer sound = new SoundPlayer(soundLocation);
                // A new player is created per sound, so nothing is cached between plays.
                sound.Play();
            }
            catch (Exception ex)
            {
                // Both lines log the same exception. The first one also records the path that
                // failed.
                _logger.Fatal(ex, "Error: Sound file not found, soundLocation: " + soundLocation);
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
            }
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
    }
}
