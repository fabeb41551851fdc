/*
 * Wraps an AudioPlayer in a panel with play, pause and stop buttons, a seek bar and a volume bar.
 * Button and scroll handlers push values into the player. The player's PositionChanged event moves
 * the seek bar and the elapsed label back. The _closed flag links the two sides: stop and a new
 * Path close the player and set the flag, and play reopens the file and reads its duration only
 * while the flag is set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using PrireTor.Windows.Media;

namespace PrireTor.Pages.Controls
{
    public class VoiceControl : UserControl
    {
        /// <summary>
        /// Each control has its own player; the latest control's player is also kept in _latest,
        /// which ClosePlayer acts on.
        /// </summary>
        AudioPlayer _player;
        static AudioPlayer _latest;
        //目录
        string _path;
        /// <summary>
        /// Length reported by the player when the file is opened; it becomes the seek bar maximum,
        /// so bar values and player positions share one unit.
        /// </summary>
        int _duration;
        /// <summary>
        /// True while no file is open; it starts true so the first play opens _path.
        /// </summary>
        bool _closed;
        int? _startPosition;
        Button _bnStop;
        Button _bnPaus;
        Button _bnPlay;
        Label _lbPosition;
        Label _lbDuration;
        TrackBar _tbPosition;
        TrackBar _tbVolume;

        public static void ClosePlayer()
        {
            if (_latest != null)
                _latest.Close();
        }

        public string Path
        {
            get { return _path; }
            set
            {
                if (_path != value)
                {
                    _path = value;
                    // Goes through the stop handler, which closes the player and clears the
                    // display, so the next play opens the new file.
                    _bnStop_Click(null, EventArgs.Empty);
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        public VoiceControl()
        {
            InitializeComponent();
            _player = _latest = new AudioPlayer();

            _tbPosition.Scroll += new EventHandler(_tbPosition_Scroll);
            _tbVolume.Scroll += new EventHandler(_tbVolume_Scroll);
            _bnPaus.Click += new EventHandler(_bnPaus_Click);
            _bnPlay.Click += new EventHandler(_bnPlay_Click);
            _bnStop.Click += new EventHandler(_bnStop_Click);
            _player.PositionChanged += new PositionEventHandler(_player_PositionChanged);
            this.Disposed += new EventHandler(VoiceControl_Disposed);
            _closed = true;
        }

        public void Close()
        {
            _player.Close();
        }

        void VoiceControl_Disposed(object sender, EventArgs e)
        {
            _player.Close();
        }
        
        void _tbVolume_Scroll(object sender, EventArgs e)
        {
            // The bar value goes straight to the player; InitializeComponent sets its range to 0
            // to 1000.
            _player.Volume = _tbVolume.Value;
        }

        void _tbPosition_Scroll(object sender, EventArgs e)
        {
            _player.Position = _tbPosition.Value;
        }

        void _player_PositionChanged(object sender, PositionChangedEventArgs e)
        {
            // Skips the update when the bar already shows this position, for example right after
            // the user dragged it there, unless that position is the end.
            if (_tbPosition.Value == e.NewPosition && e.NewPosition != _player.Duration()) return;

            _tbPosition.Value = e.NewPosition;
            _lbPosition.Text = _player.TimeCalculation(e.NewPosition);

            // At the end, the player stops and the display rewinds to zero, but _closed stays
            // false, so the next play calls Play on the open file without reopening it.
            if (e.NewPosition == _player.Duration())
            {
                _player.Stop();
                _lbPosition.Text = "00:00:00";
                _tbPosition.Value = 0;
            }
        }

        void _bnStop_Click(object sender, EventArgs e)
        {
            _player.Close();
            _lbDuration.Text = "00:00:00";
            _lbPosition.Text = "00:00:00";
            _tbPosition.Value = 0;
            _tbPosition.Enabled = false;
            _closed = true;
            _tbVolume.Enabled = false;
        }

        void _bnPlay_Click(object sender, EventArgs e)
        {
            if (_path != null)
            {
                _tbPosition.Enabled = true;
                _tbVolume.Enabled = true;
                // Only after a stop or a new path: opening the file resets the position to 0 and
                // reads the duration. Otherwise play resumes where it was paused.
                if (_closed)
                {
                    _player.Open(_path);
                    _player.Position = 0;
                    _duration = _player.Duration();

                    _tbPosition.Maximum = _duration;
                    _lbDuration.Text = _player.TimeCalculation(_duration);
                }
                _closed = false;
                _player.Play();
                if (_player.Pause)
                {
                    //语音暂停
                }
                else
                {
                    //语音开始
                }
            }
        }
        void _bnPaus_Click(object sender, EventArgs e)
        {
            // Reads Pause before setting it, so the bars stay enabled only if the player was
            // already paused; pausing a playing file disables them.
            _tbVolume.Enabled = _tbPosition.Enabled = _player.Pause;
            _player.Pause = true;
        }

        /// <summary>
        /// Same steps as the pause button, for callers within the assembly.
        /// </summary>
        internal void Paus()
        {
            _tbVolume.Enabled = _tbPosition.Enabled = _player.Pause;
            _player.Pause = true;
        }
        void _bnSavaAs_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both bars start with a maximum of 1000; play replaces the seek bar maximum with the
        /// file's duration.
        /// </summary>
        private void InitializeComponent()
        {
            this._bnStop = new System.Windows.Forms.Button();
            this._bnPaus = new System.Windows.Forms.Button();
            this._bnPlay = new System.Windows.Forms.Button();
            this._lbPosition = new System.Windows.Forms.Label();
            this._lbDuration = new System.Windows.Forms.Label();
            this._tbPosition = new System.Windows.Forms.TrackBar();
            this._tbVolume = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this._tbPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tbVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // _bnStop
            // 
            this._bnStop.Location = new System.Drawing.Point(183, 53);
            this._bnStop.Name = "_bnStop";
            this._bnStop.Size = new System.Drawing.Size(75, 31);
            this._bnStop.TabIndex = 36;
            this._bnStop.Text = "结束";
            this._bnStop.UseVisualStyleBackColor = true;
            // 
            // _bnPaus
            // 
            this._bnPaus.Location = new System.Drawing.Point(102, 53);
            this._bnPaus.Name = "_bnPaus";
            this._bnPaus.Size = new System.Drawing.Size(75, 31);
            this._bnPaus.TabIndex = 35;
            this._bnPaus.Text = "暂停";
            this._bnPaus.UseVisualStyleBackColor = true;
            // 
            // _bnPlay
            // 
            this._bnPlay.Location = new System.Drawing.Point(21, 53);
            this._bnPlay.Name = "_bnPlay";
            this._bnPlay.Size = new System.Drawing.Size(75, 31);
            this._bnPlay.TabIndex = 34;
            this._bnPlay.Text = "播放";
            this._bnPlay.UseVisualStyleBackColor = true;
            // 
            // _lbPosition
            // 
            this._lbPosition.Location = new System.Drawing.Point(18, 3);
            this._lbPosition.Name = "_lbPosition";
            this._lbPosition.Size = new System.Drawing.Size(170, 20);
            this._lbPosition.TabIndex = 33;
            this._lbPosition.Text = "0";
            this._lbPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lbDuration
            // 
            this._lbDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbDuration.Location = new System.Drawing.Point(404, 3);
            this._lbDuration.Name = "_lbDuration";
            this._lbDuration.Size = new System.Drawing.Size(170, 20);
            this._lbDuration.TabIndex = 32;
            this._lbDuration.Text = "0";
            this._lbDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbPosition
            // 
            this._tbPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tbPosition.AutoSize = false;
            this._tbPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this._tbPosition.Location = new System.Drawing.Point(14, 26);
            this._tbPosition.Maximum = 1000;
            this._tbPosition.Name = "_tbPosition";
            this._tbPosition.Size = new System.Drawing.Size(560, 24);
            this._tbPosition.TabIndex = 31;
            this._tbPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // _tbVolume
            // 
            this._tbVolume.AutoSize = false;
            this._tbVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this._tbVolume.Location = new System.Drawing.Point(264, 60);
            this._tbVolume.Maximum = 1000;
            this._tbVolume.Name = "_tbVolume";
            this._tbVolume.Size = new System.Drawing.Size(200, 24);
            this._tbVolume.TabIndex = 30;
            this._tbVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // VoiceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._bnStop);
            this.Controls.Add(this._bnPaus);
            this.Controls.Add(this._bnPlay);
            this.Controls.Add(this._lbPosition);
            this.Controls.Add(this._lbDuration);
            this.Controls.Add(this._tbPosition);
            this.Controls.Add(this._tbVolume);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VoiceControl";
            this.Size = new System.Drawing.Size(590, 98);
            ((System.ComponentModel.ISupportInitialize)(this._tbPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tbVolume)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
