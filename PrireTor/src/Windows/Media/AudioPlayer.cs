/*
 * Plays one audio file through MCI command strings (DrivesAPI.mciSendString) under an alias of
 * its own, so two players never drive each other's file. Positions and lengths are in
 * milliseconds, MCI's default time format. While playing, a Windows Forms timer reads the position
 * back and raises PositionChanged on the UI thread.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PrireTor.Windows.Media
{
    public class AudioPlayer
    {
        static int _count;
        readonly string Alias = "PrireTorAudio" + System.Threading.Interlocked.Increment(ref _count);
        readonly Timer _timer = new Timer { Interval = 200 };
        bool _pause;

        public event PositionEventHandler PositionChanged;

        public AudioPlayer()
        {
            _timer.Tick += (s, e) => PositionChanged?.Invoke(this, new PositionChangedEventArgs(Status("position")));
        }

        static int Send(string command, StringBuilder answer = null)
        {
            return DrivesAPI.mciSendString(command, answer, answer == null ? 0 : answer.Capacity, 0);
        }

        int Status(string item)
        {
            var answer = new StringBuilder(128);
            Send("status " + Alias + " " + item, answer);
            int value;
            return int.TryParse(answer.ToString(), out value) ? value : 0;
        }

        public void Open(string path)
        {
            Send("open \"" + path + "\" alias " + Alias);
        }

        /// <summary>
        /// 从当前位置播放（暂停后继续）
        /// </summary>
        public void Play()
        {
            Send("play " + Alias);
            _pause = false;
            _timer.Start();
        }

        /// <summary>
        /// 停止并回到开头
        /// </summary>
        public void Stop()
        {
            _timer.Stop();
            Send("stop " + Alias);
            Send("seek " + Alias + " to start");
            _pause = false;
        }

        public void Close()
        {
            _timer.Stop();
            Send("close " + Alias);
            _pause = false;
        }

        public bool Pause
        {
            get { return _pause; }
            set
            {
                _pause = value;
                Send((value ? "pause " : "resume ") + Alias);
                _timer.Enabled = !value;
            }
        }

        /// <summary>
        /// 跳到指定毫秒处；播放中则从那里继续播放（seek 会停止播放）
        /// </summary>
        public int Position
        {
            set
            {
                Send("seek " + Alias + " to " + value);
                if (_timer.Enabled)
                    Send("play " + Alias);
            }
        }

        /// <summary>
        /// 音量，0 到 1000
        /// </summary>
        public int Volume
        {
            set { Send("setaudio " + Alias + " volume to " + value); }
        }

        /// <summary>
        /// 文件长度（毫秒）
        /// </summary>
        public int Duration()
        {
            return Status("length");
        }

        /// <summary>
        /// 毫秒数显示为 hh:mm:ss
        /// </summary>
        public string TimeCalculation(int ms)
        {
            return TimeSpan.FromMilliseconds(ms).ToString(@"hh\:mm\:ss");
        }
    }
}
