/*
 * Runs a line-based sound script one row per call of Next, and keeps the current row, a pending
 * wait, eight local variables and four countdown timers between calls. covertToCmdID turns script
 * keywords into the command ids that Next switches on. Conditions and assignments stay as text
 * until a row runs. tokenizer then splits them into words, checkNumVar or getNumVar turns variable
 * names into values or ids, and eval, judgeCondition or func_let compute results that func_goto
 * and func_set apply. A wait started by wait, wrnd, play or sply makes later Next calls return
 * early until its time passes, its acceleration condition holds or a wtrg trigger matches.
 * Interval1sec counts the timers down by one per call, and audio, speed and shared memory are
 * reached only through the Ex methods at the end of the class.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace OblaRio
{
    /// <summary>
    /// Holds one script's rows and its run state. A caller fills the rows with CompileSoundFlow and
    /// then calls Next repeatedly, calling Interval1sec separately to count the timers down.
    /// </summary>
    class SoundFlow
    {
        public const int SIZE_LOCALMEM = 8;                    // ロカールメモリー数
        public const int SIZE_GLOBALMEM = 8;                   // 共有メモリー数
        public const int SIZE_SOUNDCV = 16;                   // CV数
        public const int SIZE_AUXOUT = 9;                   // AUX出力数
        public const int SIZE_TIMER = 4;                   // タイマー数（秒）
        /// <summary>
        /// Upper bound on row numbers: func_goto rejects any target at or above it, and
        /// findLabelRow scans exactly this many rows.
        /// </summary>
        public const int FLOW_ROW = 128;
        public const int FLOW_COLUMN = 2;

        /// <summary>
        /// Command keywords as written in a script row. covertToCmdID compares against them exactly
        /// and case-sensitively, so "Wait" is not recognised.
        /// </summary>
        public const string FLFUNC_IF = "if";
        public const string FLFUNC_GOTO = "goto";
        public const string FLFUNC_PLAY = "play";
        public const string FLFUNC_STOP = "stop";
        public const string FLFUNC_WAIT = "wait";
        public const string FLFUNC_LABEL = "label";
        public const string FLFUNC_ECHO = "echo";
        public const string FLFUNC_SET = "set";
        public const string FLFUNC_AUX = "aux";
        public const string FLFUNC_CALL = "call";
        public const string FLFUNC_MONITORFNC = "monf";
        public const string FLFUNC_EXIT = "exit";
        public const string FLFUNC_RET = "ret";
        public const string FLFUNC_VOL = "vol";
        public const string FLFUNC_VOLMASTER = "volm";
        public const string FLFUNC_PITCH = "pit";
        public const string FLFUNC_SCRV = "scrv";
        public const string FLFUNC_CFG = "cfg";
        public const string FLFUNC_SLIM = "slim";
        public const string FLFUNC_LET = "let";
        public const string FLFUNC_WRND = "wrnd";
        public const string FLFUNC_WTRG = "wtrg";
        public const string FLFUNC_DATE = "date";
        public const string FLFUNC_SPLAY = "sply";
        public const string FLFUNC_AUXSET = "auxs";
        public const string FLFUNC_PLAYX = "plyx";

        /// <summary>
        /// Command ids stored in each row and switched on by Next. FLFUNC_ID_FMAP has no keyword
        /// above, so covertToCmdID never returns it.
        /// </summary>
        public const int FLFUNC_ID_NONE = 0;
        public const int FLFUNC_ID_IF = 1;
        public const int FLFUNC_ID_GOTO = 2;
        public const int FLFUNC_ID_PLAY = 3;
        public const int FLFUNC_ID_STOP = 4;
        public const int FLFUNC_ID_WAIT = 5;
        public const int FLFUNC_ID_LABEL = 6;
        public const int FLFUNC_ID_ECHO = 7;
        public const int FLFUNC_ID_SET = 8;
        public const int FLFUNC_ID_AUX = 9;
        public const int FLFUNC_ID_CALL = 10;
        public const int FLFUNC_ID_MONITORFNC = 11;
        public const int FLFUNC_ID_EXIT = 12;
        public const int FLFUNC_ID_RET = 13;
        public const int FLFUNC_ID_VOL = 14;
        public const int FLFUNC_ID_FMAP = 15;
        public const int FLFUNC_ID_SCRV = 16;
        public const int FLFUNC_ID_CFG = 17;
        public const int FLFUNC_ID_SLIM = 18;
        public const int FLFUNC_ID_LET = 19;
        public const int FLFUNC_ID_PITCH = 20;
        public const int FLFUNC_ID_WRND = 21;
        public const int FLFUNC_ID_WTRG = 22;
        public const int FLFUNC_ID_DATE = 23;
        public const int FLFUNC_ID_VOLMASTER = 24;
        public const int FLFUNC_ID_SPLAY = 25;
        public const int FLFUNC_ID_AUXSET = 26;
        public const int FLFUNC_ID_PLAYX = 27;

        /// <summary>
        /// Variable names. spd, ref, dir, fnc and acc must match a whole word. local, share, tmr,
        /// cv, rnd and aux are prefixes followed by a decimal number, as in local3 or tmr2.
        /// </summary>
        public const string VAR_LOCAL = "local";
        public const string VAR_SHARE = "share";
        public const string VAR_SPEED = "spd";
        public const string VAR_FUNC = "fnc";
        public const string VAR_AUX = "aux";
        public const string VAR_TIMER = "tmr";
        public const string VAR_ACC = "acc";
        public const string VAR_DIR = "dir";
        public const string VAR_EMG = "emg";
        public const string VAR_REFSPD = "ref";
        public const string VAR_CV = "cv";
        public const string VAR_RANDOM = "rnd";

        /// <summary>
        /// Comparison spellings. getOpeCode maps the alternates =&lt;, =&gt; and &lt;&gt; onto the
        /// same ids as &lt;=, &gt;= and !=.
        /// </summary>
        public const string OPE_EQUAL = "==";
        public const string OPE_NOTEQUAL = "!=";
        public const string OPE_BEQUAL = ">=";
        public const string OPE_LEQUAL = "<=";
        public const string OPE_LEQUAL2 = "=<";
        public const string OPE_BEQUAL2 = "=>";
        public const string OPE_NOTEQUAL2 = "<>";
        public const string OPE_LOWER = "<";
        public const string OPE_BIGGER = ">";

        /// <summary>
        /// Variable ids used by wait triggers. Each numbered group is contiguous, so subtracting
        /// its first id gives a zero-based index: VAR_ID_LOCAL3 - VAR_ID_LOCAL1 is 2, which reads
        /// gLocalMem[2].
        /// </summary>
        public const int VAR_ID_NONE = 0;
        public const int VAR_ID_SPEED = 1;
        public const int VAR_ID_REFSPD = 2;
        public const int VAR_ID_ACC = 3;
        public const int VAR_ID_DIR = 4;
        public const int VAR_ID_FNC = 5;

        public const int VAR_ID_SHARE1 = 11;
        public const int VAR_ID_SHARE2 = 12;
        public const int VAR_ID_SHARE3 = 13;
        public const int VAR_ID_SHARE4 = 14;
        public const int VAR_ID_SHARE5 = 15;
        public const int VAR_ID_SHARE6 = 16;
        public const int VAR_ID_SHARE7 = 17;
        public const int VAR_ID_SHARE8 = 18;

        public const int VAR_ID_LOCAL1 = 21;
        public const int VAR_ID_LOCAL2 = 22;
        public const int VAR_ID_LOCAL3 = 23;
        public const int VAR_ID_LOCAL4 = 24;
        public const int VAR_ID_LOCAL5 = 25;
        public const int VAR_ID_LOCAL6 = 26;
        public const int VAR_ID_LOCAL7 = 27;
        public const int VAR_ID_LOCAL8 = 28;

        public const int VAR_ID_TIMER1 = 31;
        public const int VAR_ID_TIMER2 = 32;
        public const int VAR_ID_TIMER3 = 33;
        public const int VAR_ID_TIMER4 = 34;

        /// <summary>
        /// Operator ids produced by getOpeCode and read by judgeCondition. OPE_ID_NONE makes any
        /// comparison false.
        /// </summary>
        public const int OPE_ID_NONE = 0;
        public const int OPE_ID_EQUAL = 1;
        public const int OPE_ID_NOTEQUAL = 2;
        public const int OPE_ID_BEQUAL = 3;
        public const int OPE_ID_LEQUAL = 4;
        public const int OPE_ID_LEQUAL2 = 5;
        public const int OPE_ID_BEQUAL2 = 6;
        public const int OPE_ID_NOTEQUAL2 = 7;
        public const int OPE_ID_LOWER = 8;
        public const int OPE_ID_BIGGER = 9;
        /// <summary>
        /// What a pending wait is waiting for. Next looks at type_waiting only while flag_waiting
        /// is set.
        /// </summary>
        public const int WAITTYPE_NONE = 0;
        public const int WAITTYPE_TIME = 1;
        public const int WAITTYPE_ACC0 = 2;
        public const int WAITTYPE_ACC0M = 3;


        /// <summary>
        /// Index of the row that Next runs on its next call. It starts at 0 and is advanced after
        /// every row that runs.
        /// </summary>
        private ushort gCurrentNum;
        /// <summary>
        /// Passed to every Ex audio call that Next makes. Reaching the end of the flow and the exit
        /// command both set it to 255.
        /// </summary>
        private ushort Channel;                       // sound channel
        /// <summary>
        /// Set by the monf command and passed to ExGetFunction whenever fnc is read.
        /// </summary>
        private ushort FunctionNo;                    // 実行ファンクション番号
        /// <summary>
        /// play and sply set it to 255, and vol sets it to the given level.
        /// </summary>
        private ushort Volume;                        // about config (Unless there is voice, it is 0)
        /// <summary>
        /// Cleared when the flow ends, by exit, and when func_goto rejects a row.
        /// </summary>
        private bool Enable;                          // run flags
        private string FlowFileName;                  // play wav file name
        private ushort PitchLow;
        private ushort PitchHigh;
        /// <summary>
        /// Holds local1 through local8 at indices 0 through 7. Only func_set writes them.
        /// </summary>
        private int[] gLocalMem;                // ローカルの内部メモリー x 8
        /// <summary>
        /// Holds tmr1 through tmr4 at indices 0 through 3. func_set writes them and Interval1sec
        /// counts them down.
        /// </summary>
        private ushort[] gLocalTimer;               // ローカルの内部タイマー x 4
        private bool function_change_flag;
        private bool function_state_flag;
        /// <summary>
        /// Script rows in order, indexed by gCurrentNum. CompileSoundFlow appends one item per
        /// input line.
        /// </summary>
        private List<FLOWITEM> flow;
        private int flow_current_row;
        /// <summary>
        /// Next treats any row index at or beyond this count as the end of the flow.
        /// </summary>
        private int flow_maxlen;
        /// <summary>
        /// Start time of the current wait, taken from Environment.TickCount (milliseconds) and
        /// compared against threshold_waiting in Next.
        /// </summary>
        private int time_waiting;
        /// <summary>
        /// True while a wait is pending. Next then returns without running a row until the wait
        /// ends.
        /// </summary>
        private bool flag_waiting;
        /// <summary>
        /// Wait length in milliseconds for WAITTYPE_TIME, compared against the ticks elapsed since
        /// time_waiting.
        /// </summary>
        private int threshold_waiting;
        private ushort type_waiting;
        /// <summary>
        /// Condition set by wtrg that can end a time wait early: a variable id, an operator id and
        /// a value. All three at zero means no trigger, because operator id 0 never matches.
        /// </summary>
        ushort trgwait_varid;
        ushort trgwait_ope;
        ushort trgwait_num;
        /// <summary>
        /// One generator shared by wrnd and by rnd reads, so draws within a run come from a single
        /// sequence.
        /// </summary>
        Random rnd1;
        DateTime dtNow;

        public SoundFlow()
        {
            // The arrays start zeroed, so every local and timer reads 0 until it is set.
            gLocalMem = new int[SIZE_LOCALMEM];
            gLocalTimer = new ushort[SIZE_TIMER];
            flow = new List<FLOWITEM>();
            rnd1 = new Random();
            dtNow = System.DateTime.Now;
        }

        /// <summary>
        /// Reads the stream line by line until it ends and appends one item to flow per line, blank
        /// lines included. A null stream adds nothing.
        /// </summary>
        public void CompileSoundFlow(Stream inStream)
        {
            if (inStream == null) return;
            StreamReader cfgfile = new StreamReader(inStream);
            while (cfgfile.EndOfStream != true)
            {
                string[] s = cfgfile.ReadLine().Split(',');
                FLOWITEM item = new FLOWITEM();
                flow.Add(item);
            }
        }

        /// <summary>
        /// Maps a keyword to its command id by exact string comparison and returns FLFUNC_ID_NONE
        /// (0) for anything else, including null. For example "wtrg" gives 22, while "WAIT" gives
        /// 0, and Next later runs such a row as a no-op.
        /// </summary>
        public int covertToCmdID(string inCommand)
        {
            int CommandID = 0;
            if (inCommand == FLFUNC_IF) CommandID = FLFUNC_ID_IF;
            else if (inCommand == FLFUNC_GOTO) CommandID = FLFUNC_ID_GOTO;
            else if (inCommand == FLFUNC_PLAY) CommandID = FLFUNC_ID_PLAY;
            else if (inCommand == FLFUNC_STOP) CommandID = FLFUNC_ID_STOP;
            else if (inCommand == FLFUNC_WAIT) CommandID = FLFUNC_ID_WAIT;
            else if (inCommand == FLFUNC_LABEL) CommandID = FLFUNC_ID_LABEL;
            else if (inCommand == FLFUNC_ECHO) CommandID = FLFUNC_ID_ECHO;
            else if (inCommand == FLFUNC_CALL) CommandID = FLFUNC_ID_CALL;
            else if (inCommand == FLFUNC_AUX) CommandID = FLFUNC_ID_AUX;
            else if (inCommand == FLFUNC_SET) CommandID = FLFUNC_ID_SET;
            else if (inCommand == FLFUNC_MONITORFNC) CommandID = FLFUNC_ID_MONITORFNC;
            else if (inCommand == FLFUNC_EXIT) CommandID = FLFUNC_ID_EXIT;
            else if (inCommand == FLFUNC_RET) CommandID = FLFUNC_ID_RET;
            else if (inCommand == FLFUNC_VOL) CommandID = FLFUNC_ID_VOL;
            else if (inCommand == FLFUNC_VOLMASTER) CommandID = FLFUNC_ID_VOLMASTER;
            else if (inCommand == FLFUNC_SCRV) CommandID = FLFUNC_ID_SCRV;
            else if (inCommand == FLFUNC_CFG) CommandID = FLFUNC_ID_CFG;
            else if (inCommand == FLFUNC_SLIM) CommandID = FLFUNC_ID_SLIM;
            else if (inCommand == FLFUNC_LET) CommandID = FLFUNC_ID_LET;
            else if (inCommand == FLFUNC_PITCH) CommandID = FLFUNC_ID_PITCH;
            else if (inCommand == FLFUNC_WRND) CommandID = FLFUNC_ID_WRND;
            else if (inCommand == FLFUNC_WTRG) CommandID = FLFUNC_ID_WTRG;
            else if (inCommand == FLFUNC_DATE) CommandID = FLFUNC_ID_DATE;
            else if (inCommand == FLFUNC_SPLAY) CommandID = FLFUNC_ID_SPLAY;
            else if (inCommand == FLFUNC_AUXSET) CommandID = FLFUNC_ID_AUXSET;
            else if (inCommand == FLFUNC_PLAYX) CommandID = FLFUNC_ID_PLAYX;
            else CommandID = FLFUNC_ID_NONE;
            return CommandID;
        }

        /// <summary>
        /// Counts each timer down by one per call and holds it at zero. A timer set to 3 reads 2,
        /// 1, 0, 0 over the next four calls.
        /// </summary>
        void Interval1sec()
        {
            for (int i = 0; i < SIZE_TIMER; i++)
            {
                if (gLocalTimer[i] > 0)
                {
                    gLocalTimer[i]--;
                }
                else
                {
                    gLocalTimer[i] = 0;
                }
            }
        }

        void Interval1ms()
        {
        }

        /// <summary>
        /// Runs at most one row per call. It first ends the flow once gCurrentNum has passed the
        /// last row. It then services a pending wait and returns early while the wait lasts. When a
        /// wait finishes, the current row runs in the same call.
        /// </summary>
        void Next()
        {
            int targetSpd;

            // すでに終端にいるならここで抜ける
            if (gCurrentNum >= flow_maxlen)
            {
                // Channel 255 and an empty file name mark the flow as finished. The exit command
                // performs the same reset.
                Enable = false;
                Channel = 255;
                FlowFileName = "";
                return;
            }

            // Every way of ending a wait also calls clearTriggerWait, so a wtrg condition lasts
            // only until the next wait ends.
            if (flag_waiting == true)
            {
                switch (type_waiting)
                {
                    case WAITTYPE_TIME:
                        // Elapsed time is the difference of two Environment.TickCount readings, so
                        // waits of over a second are measured too.
                        if (Environment.TickCount - time_waiting > threshold_waiting)
                        {
                            type_waiting = WAITTYPE_NONE;
                            flag_waiting = false;
                            clearTriggerWait();
                        }
                        else
                        {
                            // Before the time is up, the wtrg condition can end the wait early.
                            // With no trigger set it never matches, and the wait runs its full
                            // length.
                            if (checkTriggerWait()) {
                                type_waiting = WAITTYPE_NONE;
                                flag_waiting = false;
                                clearTriggerWait();
                            }
                            else {
                                return;
                            }
                        }
                        break;
                    // This wait has no time limit and makes no trigger check. It lasts until
                    // ExGetAcc reports zero or less, then stops the sound on Channel.
                    case WAITTYPE_ACC0:      // 加速度＝０まで待つ（速度アップした時、推進エネルギーでしばらく滑るため）
                        if (ExGetAcc() <= 0)
                        {
                            ExStopWav(Channel);
                            type_waiting = WAITTYPE_NONE;
                            flag_waiting = false;
                            clearTriggerWait();
                        }
                        else
                        {
                            return;
                        }
                        break;
                    // Mirror of the case above: it waits until acceleration is zero or more, then
                    // stops the sound.
                    case WAITTYPE_ACC0M:      // 加速度＝０まで待つ（速度ダウンした時、抵抗エネルギーの慣性移動しばらく滑るため）
                        if (ExGetAcc() >= 0)
                        {
                            ExStopWav(Channel);
                            type_waiting = WAITTYPE_NONE;
                            flag_waiting = false;
                            clearTriggerWait();
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
            }

            // Dispatches on the row's command id. Ids without a case here, such as labels, only
            // advance the row.
            switch (flow[gCurrentNum].mCommand)
            {
                case FLFUNC_ID_IF:
                    func_if(gCurrentNum);
                    break;
                // The target row comes from mParam[0]. The cast to ushort keeps the low 16 bits,
                // so -1 becomes 65535, which func_goto rejects.
                case FLFUNC_ID_GOTO:
                    func_goto((ushort)flow[gCurrentNum].mParam[0]);
                    break;
                case FLFUNC_ID_ECHO:
                    Console.Write(flow[gCurrentNum].mParamText);
                    break;
                // The wait starts now and lasts mParam[0] milliseconds. The increment at the end
                // of Next moves past this row, so the row after it runs once the wait ends.
                case FLFUNC_ID_WAIT:
                    time_waiting = Environment.TickCount;
                    flag_waiting = true;
                    type_waiting = WAITTYPE_TIME;
                    threshold_waiting = flow[gCurrentNum].mParam[0];
                    break;
                // With mParam[1] at zero, the wait is a random 0 to mParam[0]-1 ms. Otherwise it
                // is mParam[0] plus a draw from mParam[0] up to mParam[1]-1, so 100 and 300 give
                // 200 to 399 ms. Random.Next throws ArgumentOutOfRangeException for a negative
                // limit or when mParam[1] is below mParam[0].
                case FLFUNC_ID_WRND:
                    time_waiting = Environment.TickCount;
                    flag_waiting = true;
                    type_waiting = WAITTYPE_TIME;
                    if (flow[gCurrentNum].mParam[1] == 0)
                    {
                        threshold_waiting = rnd1.Next(flow[gCurrentNum].mParam[0]);
                    }
                    else
                    {
                        threshold_waiting = flow[gCurrentNum].mParam[0] + rnd1.Next(flow[gCurrentNum].mParam[0], flow[gCurrentNum].mParam[1]);
                    }
                    break;
                // Starts the file on Channel with mParam[0] as the loop setting and mParam[1] as
                // the immediate flag, then sets a time wait based on the file length.
                case FLFUNC_ID_PLAY:             // loop = 0:オートStop 1～:count 9999:無限
                    ExPlayWav(Channel, flow[gCurrentNum].mParamText, flow[gCurrentNum].mParam[0], flow[gCurrentNum].mParam[1], 1023);
                    time_waiting = Environment.TickCount;
                    flag_waiting = true;
                    type_waiting = WAITTYPE_TIME;
                    // Lengths of 200 or less give a wait of 0; longer ones lose 200 ms. With 1200
                    // ms and mParam[0] of 3, the wait is 1000 * 3 = 3000 ms. An mParam[0] of 0 or
                    // 1 waits a single shortened length.
                    int wavLen = ExGetWavLength(flow[gCurrentNum].mParamText);
                    if (wavLen <= 200)
                    { // なるべく隙間があかないように
                        wavLen = 0;
                    }
                    else
                    {
                        wavLen = wavLen - 200;
                    }
                    if (flow[gCurrentNum].mParam[0] <= 1)
                    {
                        threshold_waiting = wavLen;   // BPM2,4,2分,4分,8分音符
                    }
                    else
                    {
                        threshold_waiting = wavLen * flow[gCurrentNum].mParam[0];
                    }
                    Volume = 255;
                    break;
                // Starts playback at a position scaled from speed and file length, then waits on
                // acceleration instead of time. The wait ends through the acceleration cases
                // above, which also stop the sound.
                case FLFUNC_ID_SPLAY:
                    wavLen = ExGetWavLength(flow[gCurrentNum].mParamText);
                    // 目標速度は速度取得よりhexで表される感じ
                    if (ExGetAcc() > 0)
                    {
                        // Accelerating uses the current speed; otherwise 255 minus the speed is
                        // used. With speed 60 and length 1200, accelerating gives 60 * 1200 / 6 =
                        // 12000, and integer division drops any remainder. With acceleration
                        // exactly 0 the else branch is taken, and its wait ends on the next call
                        // because 0 is not below 0.
                        targetSpd = (ExGetSpeed() * wavLen) / 6;
                        type_waiting = WAITTYPE_ACC0;
                    }
                    else
                    {
                        targetSpd = ((255 - ExGetSpeed()) * wavLen) / 6;
                        type_waiting = WAITTYPE_ACC0M;
                    }
                    ExPlayWavPos(Channel, flow[gCurrentNum].mParamText, 1023, targetSpd);
                    flag_waiting = true;
                    Volume = 255;
                    break;
                case FLFUNC_ID_STOP:            // 停止コマンド
                    ExStopWav(Channel);
                    break;
                case FLFUNC_ID_VOL:             // AUDIOのボリューム調整
                    ExSetWavVolume(Channel, flow[gCurrentNum].mParam[0], 0);
                    Volume = (ushort)flow[gCurrentNum].mParam[0];
                    break;
                case FLFUNC_ID_VOLMASTER:       // AUDIOのマスターボリューム調整
                    ExSetWavVolumeMaster(flow[gCurrentNum].mParam[0], 0);
                    break;
                // A nonzero pair with low below high is only stored in PitchLow and PitchHigh. Any
                // other pair clears the range and applies mParam[0] to the channel at once. For
                // example, 800 and 1200 are stored, while 1000 and 0 set pitch 1000.
                case FLFUNC_ID_PITCH:           // AUDIOのピッチ調整
                    if (flow[gCurrentNum].mParam[0] != 0 && flow[gCurrentNum].mParam[1] != 0 && flow[gCurrentNum].mParam[0] < flow[gCurrentNum].mParam[1])
                    {
                        PitchLow = (ushort)flow[gCurrentNum].mParam[0];
                        PitchHigh = (ushort)flow[gCurrentNum].mParam[1];
                    }
                    else
                    {
                        PitchLow = 0;
                        PitchHigh = 0;
                        ExSetWavPitch(Channel, flow[gCurrentNum].mParam[0]);
                    }
                    break;
                // The variable name comes from the row's text and the value from mParam[0];
                // func_set lists the accepted names.
                case FLFUNC_ID_SET:             // ローカルメモリー書込み
                    func_set(flow[gCurrentNum].mParamText, flow[gCurrentNum].mParam[0]);
                    break;
                case FLFUNC_ID_AUX:             // 外部出力AUX制御
                    ExSetAUX(flow[gCurrentNum].mParam[0], flow[gCurrentNum].mParam[1]);
                    break;
                // Later fnc reads in conditions, let rows and triggers use this function number.
                case FLFUNC_ID_MONITORFNC:      // モニター中のファンクション変更
                    FunctionNo = (ushort)flow[gCurrentNum].mParam[0];
                    break;
                case FLFUNC_ID_EXIT:            // ファイル途中で終了
                    Enable = false;
                    Channel = 255;
                    FlowFileName = "";
                    break;
                case FLFUNC_ID_RET:             // 先頭へ返る
                    gCurrentNum = 0;
                    break;
                case FLFUNC_ID_LET:             // 変数計算
                    func_let(flow[gCurrentNum].mParamText);
                    break;
                case FLFUNC_ID_SLIM:            // 速度リミッター
                    ExSetSpeedLim(flow[gCurrentNum].mParam[0]);
                    break;
                // Sets the condition that can end the next time wait early; see setWaitTrigger for
                // the accepted text.
                case FLFUNC_ID_WTRG:            // 待ち条件の変更
                    setWaitTrigger(flow[gCurrentNum].mParamText);
                    break;
                case FLFUNC_ID_NONE:
                    break;
                case FLFUNC_ID_AUXSET:
                    break;
            }
            // Runs after every row, jumps included. func_goto to row 5 leaves gCurrentNum at 5 and
            // this makes it 6, so a jump to a label's row resumes on the row after the label.
            gCurrentNum++;
        }

        public void clearTriggerWait()
        {
            trgwait_varid = 0;
            trgwait_ope = 0;
            trgwait_num = 0;
        }

        /// <summary>
        /// Reads the trigger variable's live value and compares it, on the left, with the stored
        /// number. For tmr1 &gt;= 5 it is true once gLocalTimer[0] reaches 5 or more.
        /// </summary>
        public bool checkTriggerWait()
        {
            int nowNum = getNumFromID(trgwait_varid);
            return (judgeCondition(trgwait_ope, nowNum, trgwait_num));
        }

        /// <summary>
        /// Parses text such as "spd&gt;=30" into a variable id from getNumVar, an operator id and a
        /// number. The number goes through ushort.Parse, so it must be 0 to 65535, and "-5" fails
        /// because the minus becomes its own word. Only names that getNumVar knows give a nonzero
        /// id; cv and rnd do not.
        /// </summary>
        public void setWaitTrigger(string inExp)
        {
            string[] words = new string[4];
            tokenizer(inExp, words);
            trgwait_varid = getNumVar(words[0]);
            trgwait_ope = getOpeCode(words[1]);
            trgwait_num = ushort.Parse(words[2]);
        }

        /// <summary>
        /// Returns the live value for a variable id. Sensor values come from the Ex methods, shared
        /// memory is read by zero-based slot, and locals and timers come from this object's arrays.
        /// VAR_ID_NONE and unknown ids give 0.
        /// </summary>
        public int getNumFromID(ushort inID)
        {
            int retNum = 0;
            switch (inID) {
                case VAR_ID_SPEED:
                    retNum = ExGetSpeed();
                    break;
                case VAR_ID_REFSPD:
                    retNum = ExGetSpeedRef();
                    break;
                case VAR_ID_ACC:
                    retNum = ExGetAcc();
                    break;
                case VAR_ID_DIR:
                    retNum = ExGetDirection();
                    break;
                case VAR_ID_FNC:
                    retNum = ExGetFunction(FunctionNo);
                    break;
                case VAR_ID_SHARE1:
                case VAR_ID_SHARE2:
                case VAR_ID_SHARE3:
                case VAR_ID_SHARE4:
                case VAR_ID_SHARE5:
                case VAR_ID_SHARE6:
                case VAR_ID_SHARE7:
                case VAR_ID_SHARE8:
                    retNum = ExGetShareMemory(inID - VAR_ID_SHARE1);
                    break;
                case VAR_ID_LOCAL1:
                case VAR_ID_LOCAL2:
                case VAR_ID_LOCAL3:
                case VAR_ID_LOCAL4:
                case VAR_ID_LOCAL5:
                case VAR_ID_LOCAL6:
                case VAR_ID_LOCAL7:
                case VAR_ID_LOCAL8:
                    retNum = gLocalMem[inID - VAR_ID_LOCAL1];
                    break;
                case VAR_ID_TIMER1:
                case VAR_ID_TIMER2:
                case VAR_ID_TIMER3:
                case VAR_ID_TIMER4:
                    retNum = gLocalTimer[inID - VAR_ID_TIMER1];
                    break;
                case VAR_ID_NONE:
                    break;
            }
            return retNum;
        }

        /// <summary>
        /// Turns a variable name into its id. A numbered name outside its range falls back to the
        /// group's first id, so local9 and local0 both give VAR_ID_LOCAL1. A name with no number,
        /// such as "local", throws FormatException from ushort.Parse. Unrecognised names, cv and
        /// rnd included, give VAR_ID_NONE.
        /// </summary>
        private ushort getNumVar(string inNum)
        {
            ushort retNum = 0;
            if (inNum == VAR_SPEED) retNum = VAR_ID_SPEED;
            else if (inNum == VAR_REFSPD) retNum = VAR_ID_REFSPD;
            else if (inNum == VAR_DIR) retNum = VAR_ID_DIR;
            else if (inNum == VAR_FUNC) retNum = VAR_ID_FNC;
            else if (inNum == VAR_ACC) retNum = VAR_ID_ACC;
            else if (inNum.IndexOf(VAR_TIMER) == 0) {
                ushort num = ushort.Parse(inNum.Substring(3));
                if (1 <= num && num <= SIZE_TIMER) {
                    retNum = (ushort)(VAR_ID_TIMER1 + (num - 1));
                }
                else
                {
                    retNum = VAR_ID_TIMER1;
                }
            }
            else if (inNum.IndexOf(VAR_SHARE) == 0) {
                ushort num = ushort.Parse(inNum.Substring(5));
                if (1 <= num && num <= SIZE_GLOBALMEM) {
                    retNum = (ushort)(VAR_ID_SHARE1 + (num - 1));
                }
                else
                {
                    retNum = VAR_ID_SHARE1;
                }
            }
            else if (inNum.IndexOf(VAR_LOCAL) == 0)
            {
                ushort num = ushort.Parse(inNum.Substring(5));
                if (1 <= num && num <= SIZE_LOCALMEM)
                {
                    retNum = (ushort)(VAR_ID_LOCAL1 + (num - 1));
                }
                else
                {
                    retNum = VAR_ID_LOCAL1;
                }
            }
            else
            {
                retNum = VAR_ID_NONE;
            }
            return retNum;
        }

        /// <summary>
        /// The alternate spellings fold into the base ids, so "=&gt;" returns OPE_ID_BEQUAL and the
        /// ids ending in 2 are never produced here. Anything that does not match exactly returns
        /// OPE_ID_NONE.
        /// </summary>
        public ushort getOpeCode(string inExp)
        {
            ushort retNum = 0;
            if (inExp == OPE_EQUAL) retNum = OPE_ID_EQUAL;
            else if (inExp == OPE_BEQUAL) retNum = OPE_ID_BEQUAL;
            else if (inExp == OPE_BEQUAL2) retNum = OPE_ID_BEQUAL;
            else if (inExp == OPE_BIGGER) retNum = OPE_ID_BIGGER;
            else if (inExp == OPE_LEQUAL) retNum = OPE_ID_LEQUAL;
            else if (inExp == OPE_LEQUAL2) retNum = OPE_ID_LEQUAL;
            else if (inExp == OPE_LOWER) retNum = OPE_ID_LOWER;
            else if (inExp == OPE_NOTEQUAL) retNum = OPE_ID_NOTEQUAL;
            else if (inExp == OPE_NOTEQUAL2) retNum = OPE_ID_NOTEQUAL;
            else
            {
                retNum = OPE_ID_NONE;
            }
            return retNum;
        }

        /// <summary>
        /// Applies an operator id with inNum1 on the left. The ids ending in 2 give the same result
        /// as their base ids, and OPE_ID_NONE or any unknown id gives false. OPE_ID_LOWER with 3
        /// and 5 gives true.
        /// </summary>
        public bool judgeCondition(ushort inOpeCode, int inNum1, int inNum2)
        {
            bool ret = false;
            switch (inOpeCode)
            {
                case OPE_ID_EQUAL:
                    ret = inNum1 == inNum2;
                    break;
                case OPE_ID_BEQUAL:
                case OPE_ID_BEQUAL2:
                    ret = inNum1 >= inNum2;
                    break;
                case OPE_ID_LEQUAL:
                case OPE_ID_LEQUAL2:
                    ret = inNum1 <= inNum2;
                    break;
                case OPE_ID_NOTEQUAL:
                case OPE_ID_NOTEQUAL2:
                    ret = inNum1 != inNum2;
                    break;
                case OPE_ID_LOWER:
                    ret = inNum1 < inNum2;
                    break;
                case OPE_ID_BIGGER:
                    ret = inNum1 > inNum2;
                    break;
                case OPE_ID_NONE:
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Jumps only to rows below FLOW_ROW. Otherwise it prints a message and clears Enable,
        /// leaving gCurrentNum unchanged.
        /// </summary>
        void func_goto(ushort inLabelRow)
        {
            if (inLabelRow < FLOW_ROW)
            {
                gCurrentNum = inLabelRow;
            }
            else
            {
                Console.Write("not found label.stop.");
                Enable = false;                   // ラベルが見つからない
            }
        }

        /// <summary>
        /// Returns the first of the first FLOW_ROW rows whose command is a label and whose text
        /// matches inLabel from the start with equal length, or 9999 when there is none. func_if
        /// also treats 9999 as no jump. flow must hold at least FLOW_ROW items, since the List
        /// indexer throws ArgumentOutOfRangeException beyond its count.
        /// </summary>
        ushort findLabelRow(string inLabel)
        {
            ushort labelrow = 9999;
            for (int i = 0; i < FLOW_ROW; i++)
            {
                if (flow[i].mCommand == FLFUNC_ID_LABEL)
                {
                    if (flow[i].mParamText.IndexOf(inLabel) == 0)
                    {
                        if (inLabel.Length == flow[i].mParamText.Length)
                        {
                            labelrow = (ushort)i;
                            break;
                        }
                    }
                }
            }
            return labelrow;
        }

        /// <summary>
        /// Evaluates "target = a op b op c" strictly left to right, with no precedence. "local1 = 2
        /// + 3 * 4" stores 20, not 14. At most five tokens after "=" are read, and text whose
        /// second token is not "=" does nothing.
        /// </summary>
        void func_let(string inLetText)
        {
            string[] words;
            string piyo;
            int ret_val = 0;
            int[] number;
            int count_ptr = 0;
            ushort opemode = 0;

            // words holds the target, "=" and up to five more tokens. number holds the running
            // result plus at most one pending operand.
            words = new string[7];
            number = new int[6];
            tokenizer(inLetText, words);
            if (words[1] != "=") return;
            // The last operator seen is kept in opemode. Whenever two numbers are on hand they are
            // combined and the second slot is cleared, so number[0] holds the result so far. Two
            // numbers with no operator between them drop the second: "local1 = 5 7" stores 5.
            for (int i = 2; i < 7; i++)
            {
                if (words[i] == "") break;
                else if (words[i] == "+") opemode = 1;
                else if (words[i] == "-") opemode = 2;
                else if (words[i] == "*") opemode = 3;
                else if (words[i] == "/") opemode = 4;
                else
                {
                    // Variable names become their current values through checkNumVar. Any other
                    // text must be an integer, or int.Parse throws FormatException.
                    number[count_ptr] = int.Parse(checkNumVar(words[i]));
                    count_ptr++;
                }
                if (count_ptr >= 2)
                {
                    switch (opemode)
                    {
                        case 1:
                            number[count_ptr - 2] = number[count_ptr - 2] + number[count_ptr - 1];
                            break;
                        case 2:
                            number[count_ptr - 2] = number[count_ptr - 2] - number[count_ptr - 1];
                            break;
                        case 3:
                            number[count_ptr - 2] = number[count_ptr - 2] * number[count_ptr - 1];
                            break;
                        case 4:
                            // Integer division truncates toward zero, so 7 / 2 gives 3, and a zero
                            // divisor throws DivideByZeroException.
                            number[count_ptr - 2] = number[count_ptr - 2] / number[count_ptr - 1];
                            break;
                    }
                    number[count_ptr - 1] = 0;
                    count_ptr--;
                    opemode = 0;
                }
            }
            // With no operands at all, the stored result is 0.
            ret_val = number[0];
            func_set(words[0], ret_val);
        }

        /// <summary>
        /// Replaces a variable name with its current value as decimal text and returns any other
        /// word unchanged, so literals pass straight through to int.Parse. Numbered names outside
        /// their range read as "0". cv numbers are passed on counted from 1, while share numbers
        /// are passed counted from 0.
        /// </summary>
        private string checkNumVar(string inNum)
        {
            string outNum = inNum;
            if (inNum == VAR_SPEED)
            {
                outNum = ExGetSpeed().ToString();
            }
            else if (inNum == VAR_REFSPD)
            {
                outNum = ExGetSpeedRef().ToString();
            }
            else if (inNum == VAR_DIR)
            {
                outNum = ExGetDirection().ToString();
            }
            else if (inNum == VAR_FUNC)
            {
                outNum = ExGetFunction(FunctionNo).ToString();
            }
            else if (inNum == VAR_ACC)
            {
                outNum = ExGetAcc().ToString();
            }
            else if (inNum.IndexOf(VAR_TIMER) == 0)
            {
                ushort num = ushort.Parse(inNum.Substring(3));
                if (1 <= num && num <= SIZE_TIMER)
                {
                    outNum = gLocalTimer[num - 1].ToString();
                }
                else
                {
                    outNum = "0";
                }
            }
            else if (inNum.IndexOf(VAR_CV) == 0)
            {
                ushort num = ushort.Parse(inNum.Substring(2));
                if (1 <= num && num <= SIZE_SOUNDCV)
                {
                    outNum = ExGetSoundCV(num).ToString();
                }
                else
                {
                    outNum = "0";
                }
            }
            else if (inNum.IndexOf(VAR_SHARE) == 0)
            {
                ushort num = ushort.Parse(inNum.Substring(5));
                if (1 <= num && num <= SIZE_GLOBALMEM)
                {
                    outNum = ExGetShareMemory(num - 1).ToString();
                }
                else
                {
                    outNum = "0";
                }
            }
            else if (inNum.IndexOf(VAR_LOCAL) == 0)
            {
                ushort num = ushort.Parse(inNum.Substring(5));
                if (1 <= num && num <= SIZE_LOCALMEM)
                {
                    outNum = gLocalMem[num - 1].ToString();
                }
                else
                {
                    outNum = "0";
                }
            }
            else if (inNum.IndexOf(VAR_RANDOM) == 0)
            {
                // rnd6 gives 0 to 5, while rnd0 and rnd100 or above read as "0".
                ushort num = ushort.Parse(inNum.Substring(3));
                if (1 <= num && num < 100)
                {
                    outNum = rnd1.Next(num).ToString();
                }
                else
                {
                    outNum = "0";
                }
            }
            return outNum;
        }

        // 分割して切り出された文字列は、outpWordsに格納される。
        ushort tokenizer(string inExp, string[] outpWords)
        {
            // Splits text into words at operator characters. Spaces are dropped but do not end a
            // word, so "tmr 1" becomes "tmr1". For "spd>=10" the words are "spd", ">=" and "10".
            // The array must have room for every word. Operators that look ahead read the next
            // character, so they cannot be the last character of the text.
            int i;
            int length = inExp.Length;
            int word_count = 0;

            // Null slots become empty strings so that characters can be appended and lengths
            // tested.
            for (i = 0; i < outpWords.Length; i++)
            {
                if (outpWords[i] == null) outpWords[i] = "";
            }

            for (i = 0; i < length; i++)
            {
                if (inExp[i] == '+' || inExp[i] == '-')
                {
                    // Any word in progress is closed before the operator takes the next slot. ++,
                    // --, += and -= are kept as one word.
                    if (outpWords[word_count].Length > 0) word_count++;
                    outpWords[word_count] = inExp[i].ToString();
                    if (inExp[i] == inExp[i + 1] || inExp[i + 1] == '=')
                    {
                        outpWords[word_count] += inExp[i + 1].ToString();
                        i++;
                    }
                    word_count++;
                }
                else if (inExp[i] == '*' || inExp[i] == '/')
                {
                    if (outpWords[word_count].Length > 0) word_count++;
                    outpWords[word_count] = inExp[i].ToString();
                    word_count++;
                }
                else if (inExp[i] == '&' || inExp[i] == '|')
                {
                    if (outpWords[word_count].Length > 0) word_count++;
                    outpWords[word_count] = inExp[i].ToString();
                    if (inExp[i] == inExp[i + 1] || inExp[i + 1] == '=')
                    {
                        outpWords[word_count] += inExp[i + 1].ToString();
                        i++;
                    }
                    word_count++;
                }
                else if (inExp[i] == '<')
                {
                    if (outpWords[word_count].Length > 0) word_count++;
                    if (inExp[i + 1] == '=')
                    {
                        outpWords[word_count] = OPE_LEQUAL;
                        i++;
                    }
                    else
                    {
                        outpWords[word_count] = OPE_LOWER;
                    }
                    word_count++;
                }
                else if (inExp[i] == '>')
                {
                    if (outpWords[word_count].Length > 0) word_count++;
                    if (inExp[i + 1] == '=')
                    {
                        outpWords[word_count] = OPE_BEQUAL;
                        i++;
                    }
                    else
                    {
                        outpWords[word_count] = OPE_BIGGER;
                    }
                    word_count++;
                }
                else if (inExp[i] == '!')
                {
                    // A '!' not followed by '=' leaves its slot empty and still moves on by one
                    // word.
                    if (outpWords[word_count].Length > 0) word_count++;
                    if (inExp[i + 1] == '=')
                    {
                        outpWords[word_count] = OPE_NOTEQUAL;
                        i++;
                    }
                    word_count++;
                }
                else if (inExp[i] == '=')
                {
                    // "=<" and "=>" are rewritten to "<=" and ">=", so eval only has to compare
                    // the canonical spellings.
                    if (outpWords[word_count].Length > 0) word_count++;
                    if (inExp[i + 1] == '=')
                    {
                        outpWords[word_count] = OPE_EQUAL;
                        i++;
                    }
                    else if (inExp[i + 1] == '<')
                    {
                        outpWords[word_count] = OPE_LEQUAL;
                        i++;
                    }
                    else if (inExp[i + 1] == '>')
                    {
                        outpWords[word_count] = OPE_BEQUAL;
                        i++;
                    }
                    else
                    {
                        outpWords[word_count] = "=";
                    }
                    word_count++;
                }
                else if (inExp[i] == ' ')
                {
                    continue;
                }
                else
                {
                    outpWords[word_count] += inExp[i].ToString();
                }
            }
            // This is the index of the slot reached, not the number of words: "spd>=10" returns 2.
            return (ushort)word_count;
        }

        /// <summary>
        /// Writes a value to a variable by name prefix. auxN goes to ExSetAUX with N from 0 to 8,
        /// shareN goes to shared slot N-1, localN to gLocalMem and tmrN to gLocalTimer, each
        /// counted from 1. Out-of-range numbers and unknown names change nothing, and a name
        /// without a number throws FormatException.
        /// </summary>
        void func_set(string inValName, int inNum)
        {
            if (inValName.IndexOf(VAR_AUX) == 0)
            {
                ushort num = ushort.Parse(inValName.Substring(3));
                if (num >= 0 && num < SIZE_AUXOUT)
                {
                    ExSetAUX(num, inNum);
                }
            }
            else if (inValName.IndexOf(VAR_SHARE) == 0)
            {
                ushort num = ushort.Parse(inValName.Substring(5));
                if (num >= 1 && num <= SIZE_GLOBALMEM)
                {
                    ExSetShareMemory(num - 1, inNum);
                }
            }
            else if (inValName.IndexOf(VAR_LOCAL) == 0)
            {
                ushort num = ushort.Parse(inValName.Substring(5));
                if (num >= 1 && num <= SIZE_LOCALMEM)
                {
                    gLocalMem[num - 1] = inNum;
                }
            }
            else if (inValName.IndexOf(VAR_TIMER) == 0)
            {
                ushort num = ushort.Parse(inValName.Substring(3));
                if (num >= 1 && num <= SIZE_TIMER)
                {
                    // The unchecked cast keeps the low 16 bits, so -1 stores 65535 and 70000
                    // stores 4464.
                    gLocalTimer[num - 1] = (ushort)inNum;
                }
            }
        }

        /// <summary>
        /// mParam[0] is the row to jump to when the condition is true and mParam[1] the row when
        /// false. 9999 means no jump, so execution falls through to the next row. With &amp;&amp;
        /// or ||, the second condition is evaluated only when the first does not already decide the
        /// result.
        /// </summary>
        void func_if(int inNum)
        {
            string stringExp1, stringExp2;
            string stringExp = flow[inNum].mParamText;
            bool ret;
            // Only the first && is split on, and && is looked for before ||, so the second half is
            // handed to eval as it stands.
            if (stringExp.IndexOf("&&") >= 0)
            {
                stringExp1 = stringExp.Substring(0, stringExp.IndexOf("&&"));
                stringExp2 = stringExp.Substring(stringExp.IndexOf("&&") + 2);
                if (eval(stringExp1) == true)
                {
                    ret = eval(stringExp2);
                }
                else
                {
                    ret = false;
                }
            }
            else if (stringExp.IndexOf("||") >= 0)
            {
                stringExp1 = stringExp.Substring(0, stringExp.IndexOf("||"));
                stringExp2 = stringExp.Substring(stringExp.IndexOf("||") + 2);
                if (eval(stringExp1) == false)
                {
                    ret = eval(stringExp2);
                }
                else
                {
                    ret = true;
                }
            }
            else
            {
                ret = eval(stringExp);
            }
            if (ret == true)
            {
                if (flow[inNum].mParam[0] != 9999)
                {
                    func_goto((ushort)flow[inNum].mParam[0]);
                }
            }
            else
            {
                if (flow[inNum].mParam[1] != 9999)
                {
                    func_goto((ushort)flow[inNum].mParam[1]);
                }
            }
        }

        // テキスト式の判定
        bool eval(string inExp)
        {
            // Compares two operands: words[0] on the left and words[2] on the right, or words[3]
            // negated when words[2] is a lone minus, so "spd>=-5" compares speed with -5. Any
            // operator other than the six canonical spellings gives false.
            int i = 0;
            int[] k = new int[3];
            bool ret = false;

            string[] words = new string[4];

            tokenizer(inExp, words);
            // Each word is replaced by its current value before parsing, and both operands must
            // then be integers, or int.Parse throws FormatException.
            for (i = 0; i < 4; i++)
            {
                words[i] = checkNumVar(words[i]);
            }
            k[0] = int.Parse(words[0]);
            if (words[2] == "-")
            {
                k[1] = int.Parse(words[3]) * (-1);
            }
            else
            {
                k[1] = int.Parse(words[2]);
            }
            if (words[1] == OPE_EQUAL)
            {
                ret = (k[0] == k[1]);
            }
            else if (words[1] == OPE_BEQUAL)
            {
                ret = (k[0] >= k[1]);
            }
            else if (words[1] == OPE_BIGGER)
            {
                ret = (k[0] > k[1]);
            }
            else if (words[1] == OPE_LEQUAL)
            {
                ret = (k[0] <= k[1]);
            }
            else if (words[1] == OPE_LOWER)
            {
                ret = (k[0] < k[1]);
            }
            else if (words[1] == OPE_NOTEQUAL)
            {
                ret = (k[0] != k[1]);
            }
            return ret;
        }

        // 内部関数
        public void ExSetSpeedLim(int inSpeedLimit)
        {
        }

        /// <summary>
        /// Called by the aux command with mParam[0] and mParam[1], and by func_set for auxN names.
        /// Neither caller reads the result.
        /// </summary>
        public int ExSetAUX(int inAuxNo, int inAuxState)
        {
            return 0;
        }

        /// <summary>
        /// func_set passes a zero-based slot, from 0 for share1 to 7 for share8.
        /// </summary>
        public void ExSetShareMemory(int inShareMemNo, int inValue)
        {
        }

        // Shared メモリの状態取得
        public int ExGetShareMemory(int inShareMemNo)
        {
            return 0;
        }

        // 再生中ファンクションの取得
        public int ExGetFunction(int inFuncNo)
        {
            return 0;
        }

        /// <summary>
        /// Read for dir in conditions, let rows and triggers.
        /// </summary>
        public int ExGetDirection()
        {
            return 0;
        }

        /// <summary>
        /// checkNumVar passes the cv number counted from 1, in the range 1 to 16.
        /// </summary>
        public int ExGetSoundCV(int inCVNo)
        {
            return 0;
        }

        /// <summary>
        /// Called by stop and whenever an acceleration wait ends.
        /// </summary>
        public void ExStopWav(int inChannel)
        {
        }

        /// <summary>
        /// Next treats the result as milliseconds when timing a play wait and as a scale factor for
        /// the sply start position.
        /// </summary>
        public int ExGetWavLength(string inFileName)
        {
            return 0;
        }

        public void ExSetWavPitch(int inCh, int inPitch)
        {
        }

        /// <summary>
        /// Next passes mParam[0] as inLoop, mParam[1] as inImmediate and 1023 as inFrequency, and
        /// does not check the result.
        /// </summary>
        public bool ExPlayWav(int inCh, string inFileName, int inLoop, int inImmediate, int inFrequency)
        {
            return true;
        }

        /// <summary>
        /// Next passes 1023 as inVol and the speed-scaled position as inPos.
        /// </summary>
        public bool ExPlayWavPos(int inCh, string inFileName, int inVol, int inPos)
        {
            return true;
        }

        /// <summary>
        /// vol passes mParam[0] as the level and 0 as inNone.
        /// </summary>
        public void ExSetWavVolume(int inCh, int inVol, int inNone)
        {
        }

        public void ExSetWavVolumeMaster(int inVol, int inNone)
        {
        }

        /// <summary>
        /// Its sign picks sply's position formula and ends acceleration waits: zero or less ends
        /// WAITTYPE_ACC0, and zero or more ends WAITTYPE_ACC0M.
        /// </summary>
        public int ExGetAcc()
        {
            return 0;
        }

        public int ExGetSpeedRef()
        {
            return 0;
        }
        /// <summary>
        /// Read for spd, and scaled by file length when sply picks its start position.
        /// </summary>
        public int ExGetSpeed()
        {
            return 0;
        }
    }
}
