/*
 * Looks up sound-flow command keywords in one read-only table and returns their display names and
 * parameter captions from it, and checks variable names by prefix and number. Every name and
 * caption method goes through FindCommand, so an unknown keyword yields "" from each of them.
 * Describe chooses the Japanese or English caption block by a starting index (3 or 6) and joins
 * the caption and the value. CheckSFValueName stands apart and does not use the table.
 */
namespace OblaRio
{
    /// <summary>
    /// Display texts of the sound-flow commands and the check of the variable names a set step
    /// writes.
    /// </summary>
    public static class DSCommon
    {
        /// <summary>
        /// One row per command keyword: keyword, Japanese name, English name, the Japanese captions
        /// of parameters 1 to 3, the English captions of parameters 1 to 3. The captions are those
        /// of FlowItemEditForm.ApplyNewCommand ("" where it shows "-"); for if and xif they name
        /// the condition and the jump labels. "//" and echo are comment rows.
        /// </summary>
        private static readonly string[][] commands = new string[][]
        {
            new string[] { "aux", "AUX出力", "AUX output", "AUX番号(0,255,1-8)", "AUX操作(0 or 1)", "", "AUX No.(0,255,1-8)", "AUX state(0 or 1)", "" },
            new string[] { "auxs", "AUX出力電圧", "AUX voltage", "AUX番号(0,255,1-8)", "AUX出力電圧(0-255)", "", "AUX No.(0,255,1-8)", "AUX voltage(0-255)", "" },
            new string[] { "call", "フロー呼出", "Call flow", "CSVファイル名", "割当ファンクション番号", "", "CSV file name", "Function No.", "" },
            new string[] { "cfg", "設定", "Config", "", "", "", "", "", "" },
            new string[] { "cxif", "xif条件クリア", "Clear xif", "", "", "", "", "", "" },
            new string[] { "date", "ファンクション時フロー呼出", "Call flow on function", "CSVファイル名", "割当ファンクション番号", "", "CSV file name", "Function No.", "" },
            new string[] { "dirx", "進行方向制限", "Direction limit", "進行方向指定(0-2)", "", "", "Direction(0-2)", "", "" },
            new string[] { "echo", "コメント", "Comment", "コメント", "", "", "Comment", "", "" },
            new string[] { "//", "コメント", "Comment", "", "", "", "", "", "" },
            new string[] { "emg", "緊急停止", "Emergency stop", "設定", "", "", "Setting", "", "" },
            new string[] { "exit", "終了", "Exit", "", "", "", "", "", "" },
            new string[] { "goto", "ジャンプ", "Jump", "ラベル名", "", "", "Label name", "", "" },
            new string[] { "if", "条件分岐", "If", "式", "ラベル(真)", "ラベル(偽)", "Condition", "Label(true)", "Label(false)" },
            new string[] { "label", "ラベル", "Label", "ラベル名", "", "", "Label name", "", "" },
            new string[] { "let", "変数計算", "Calculate", "変数式", "", "", "Expression", "", "" },
            new string[] { "monf", "ファンクション指定", "Monitor function", "ファンクション番号(0-32)", "", "", "Function No.(0-32)", "", "" },
            new string[] { "pit", "ピッチ", "Pitch", "ピッチ(直値 or 下限値)", "ピッチ上限", "", "Pitch(value or lower limit)", "Pitch upper limit", "" },
            new string[] { "play", "サウンド再生", "Play sound", "WAVファイル名", "LOOP", "即再生", "WAV file name", "LOOP", "Play at once" },
            new string[] { "plyx", "ウェイト無サウンド再生", "Play sound without wait", "WAVファイル名", "LOOP", "即再生", "WAV file name", "LOOP", "Play at once" },
            new string[] { "ret", "先頭に戻る", "Return to top", "", "", "", "", "", "" },
            new string[] { "scrv", "スピードカーブ", "Speed curve", "", "", "", "", "", "" },
            new string[] { "set", "変数設定", "Set variable", "変数名", "設定する値(0-255)", "", "Variable name", "Value(0-255)", "" },
            new string[] { "slim", "速度制限", "Speed limit", "速度制限値(0-255)", "", "", "Speed limit(0-255)", "", "" },
            new string[] { "spdx", "速度下限制限", "Lower speed limit", "速度制限値(0-255)", "", "", "Speed limit(0-255)", "", "" },
            new string[] { "sply", "速度連動再生", "Play with speed", "WAVファイル名", "", "", "WAV file name", "", "" },
            new string[] { "stm", "蒸気サウンド設定", "Steam sound", "WAVファイル名", "スロットNo.", "", "WAV file name", "Slot No.", "" },
            new string[] { "stmc", "蒸気サウンドクリア", "Clear steam sound", "", "", "", "", "", "" },
            new string[] { "stmp", "蒸気サウンド一時停止", "Pause steam sound", "停止状態", "", "", "Pause state", "", "" },
            new string[] { "stms", "蒸気サウンド時間設定", "Steam sound timing", "設定番号", "設定時間[ms]", "", "Setting No.", "Time[ms]", "" },
            new string[] { "stop", "サウンド停止", "Stop sound", "", "", "", "", "", "" },
            new string[] { "vol", "音量", "Volume", "音量(0-255)", "", "", "Volume(0-255)", "", "" },
            new string[] { "volm", "マスター音量", "Master volume", "音量(0-255)", "", "", "Volume(0-255)", "", "" },
            new string[] { "wait", "ウェイト", "Wait", "待ち時間(ミリ秒)", "", "", "Wait time(ms)", "", "" },
            new string[] { "wrnd", "ランダムウェイト", "Random wait", "下限待ち時間(ミリ秒)", "上限待ち時間(ミリ秒)", "", "Lower wait time(ms)", "Upper wait time(ms)", "" },
            new string[] { "wspd", "速度連動ウェイト", "Wait with speed", "待ち時間(ミリ秒)", "比例設定(0 or 1)", "オフセット(ミリ秒)", "Wait time(ms)", "Proportion(0 or 1)", "Offset(ms)" },
            new string[] { "wtrg", "待ち条件", "Wait trigger", "", "", "", "", "", "" },
            new string[] { "xif", "常時監視条件分岐", "Watch if", "式", "ラベル(真)", "", "Condition", "Label(true)", "" },
        };

        /// <summary>
        /// Exact, case-sensitive linear scan of column 0. The first matching row wins, so a second
        /// row with the same keyword would never be reached. Returns null for any keyword not in
        /// the table.
        /// </summary>
        private static string[] FindCommand(string inCommand)
        {
            foreach (string[] row in commands)
            {
                if (row[0] == inCommand) return row;
            }
            return null;
        }

        /// <summary>
        /// The Japanese name of the command keyword, "" for an unknown keyword.
        /// </summary>
        public static string GetCommand_JPName(string inCommand)
        {
            string[] row = FindCommand(inCommand);
            // Index 1 holds the Japanese name; index 0 is the keyword itself.
            return row == null ? "" : row[1];
        }

        /// <summary>
        /// The English counterpart of GetCommand_JPName: row[2], or "" for an unknown keyword.
        /// </summary>
        public static string GetCommand_ENGName(string inCommand)
        {
            string[] row = FindCommand(inCommand);
            return row == null ? "" : row[2];
        }

        /// <summary>
        /// The text of column inColumn of a step (2 to 4 are parameters 1 to 3): caption and value.
        /// "" when the command has no such parameter or the value is empty.
        /// </summary>
        public static string GetParamDescription(string inCommand, int inColumn, string inText)
        {
            // 3 is the index of the Japanese caption of parameter 1, so columns 2 to 4 map to
            // indexes 3 to 5.
            return Describe(inCommand, inColumn, inText, 3);
        }

        /// <summary>
        /// English captions start at index 6. For example, "wspd" with column 4 gives "Offset(ms):
        /// " followed by the value.
        /// </summary>
        public static string GetParamDescriptionENG(string inCommand, int inColumn, string inText)
        {
            return Describe(inCommand, inColumn, inText, 6);
        }

        private static string Describe(string inCommand, int inColumn, string inText, int inFirstCaption)
        {
            string[] row = FindCommand(inCommand);
            // The column check keeps the index inside the caption block. Column 1 would reach the
            // English name (3 + 1 - 2 = 2), and column 5 in English would reach index 9, past the
            // nine entries of each row. An empty value gives "" even when a caption exists.
            if (row == null || inColumn < 2 || inColumn > 4 || inText == "") return "";
            // For "if" with column 3, English: 6 + 3 - 2 = 7, which is "Label(true)", so the
            // result is "Label(true): " plus inText.
            string caption = row[inFirstCaption + inColumn - 2];
            // An empty caption marks a parameter the command doesn't take, for example column 3 of
            // "goto". Its value is then hidden even when it isn't empty.
            if (caption == "") return "";
            return caption + ": " + inText;
        }

        /// <summary>
        /// True for the names SoundFlow.func_set writes: aux0-aux8, share1-share8, local1-local8
        /// and tmr1-tmr4 (its checks are num &lt; SIZE_AUXOUT (9), 1 &lt;= num &lt;= SIZE_GLOBALMEM,
        /// SIZE_LOCALMEM (8) and SIZE_TIMER (4)).
        /// </summary>
        public static bool CheckSFValueName(string inName)
        {
            ushort num;
            // IndexOf(...) == 0 tests for the prefix and is case-sensitive, so "Aux1" fails. None
            // of the four prefixes starts another, so the order of the branches doesn't change any
            // result. A null inName throws here.
            if (inName.IndexOf("aux") == 0)
            {
                // ushort.TryParse with default styles allows surrounding spaces and leading zeros,
                // so "aux03" and "aux 3" pass as 3. A bare "aux" fails on the empty suffix, and
                // "aux9" fails the range check. Only aux accepts 0.
                return ushort.TryParse(inName.Substring(3), out num) && num < 9;
            }
            else if (inName.IndexOf("share") == 0)
            {
                // The share range is 1 to 8, so "share0" and "share9" are rejected.
                return ushort.TryParse(inName.Substring(5), out num) && num >= 1 && num <= 8;
            }
            else if (inName.IndexOf("local") == 0)
            {
                // local uses the same 1 to 8 range as share, with the number read after the
                // five-letter prefix.
                return ushort.TryParse(inName.Substring(5), out num) && num >= 1 && num <= 8;
            }
            else if (inName.IndexOf("tmr") == 0)
            {
                // Timers run 1 to 4, so "tmr0" and "tmr5" fail.
                return ushort.TryParse(inName.Substring(3), out num) && num >= 1 && num <= 4;
            }
            // Any other name, including an empty string, is rejected.
            return false;
        }
    }
}
