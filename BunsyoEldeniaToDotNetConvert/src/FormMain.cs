/*
 * Converts CSV files into database tables from one window, one selected data kind after another.
 * On load it reads Sp.config, sets the CSV folder to a desktop subfolder and ticks every data
 * checkbox; each checkbox enables or disables its file name box, and the reference button picks
 * another folder. The run button validates each ticked item, backs up the database, then calls
 * nine converters in a fixed order, each given the settings, a CSV path built from the folder and
 * its file name box, a target table name and its checkbox state. Each step's count goes to its
 * label, and the first step reporting "失敗" stops the run and offers to restore the backup and open
 * that step's log. The backup path fields are set by the run handler and read by Restore.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BunsyoEldeniaToDotNetConvert.Convert;
using BunsyoEldeniaToDotNetConvert.Cls;
using PrjStaff.Ini;
using PrjStaff.SyokuMeiConvert;

namespace BunsyoEldeniaToDotNetConvert
{
    public partial class FormMain : Form
    {
        #region 定数および変数宣言
        //アプリケーション配置パス
        private string _AppPath = Application.StartupPath;

        //設定ファイル情報
        private ClsIniSettings _appSettings;
        //文書のCSVファイルがあるフォルダパス
        private string _pathFolder = "";
        //データベースのバックアップファイルパス＆ファイル名
        private string _strFlnm;
        //バックアップフォルダ
        private string _backupFolder;
        //バックアップファイル名
        private string _backupFileName;
        #endregion

        #region フォーム処理
        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Settings must be loaded here because every converter and DBBackup in the run handler
        /// read _appSettings. AllCheckBoxOn runs after the default folder is set, and ticking the
        /// boxes fires their CheckedChanged handlers, which enable the file name boxes that start
        /// disabled.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            //設定ファイル読込
            ClsIni cIni = new ClsIni(Path.Combine(_AppPath, "Sp.config"));

            // 設定
            _appSettings = cIni.IniLoad();

            //表示件数クリア
            DisplayCountClear();

            //CSVフォルダパスの初期値を設定する
            _pathFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "SP2015(文書CSV)");
            // The label and _pathFolder are set together here and in CmdRef_Click; ValidationChk
            // tests the label for emptiness, while FileExistChk and the run handler build file
            // paths from _pathFolder.
            lblPathFolder.Text = _pathFolder;

            //全チェックボックスを「ON」
            AllCheckBoxOn();

            //バージョン情報取得
            getVersion();
        }
        #endregion

        #region 実行処理
        /// <summary>
        /// Runs the whole conversion: validation, backup, then nine steps in this order: 文書件名簿,
        /// 保存文書, 発信人, 受信人, 用務地, 用務場所, 配布先, 分類, 基本情報. Each step is built and called whether or not
        /// its box is ticked; the tick travels to the converter as DoConvert.
        /// </summary>
        private void CmdExe_Click(object sender, EventArgs e)
        {
            // Collects each step's result so the closing check can look across all steps that ran.
            ClsKekkaList cKekkaList = new ClsKekkaList();
            //入力チェック
            if (ValidationChk() == false)
            {
                // Validation shows its own message, so returning here leaves the database
                // untouched and no backup is taken.
                return;
            }

            // Every return below this point first resets the cursor to Default.
            this.Cursor = Cursors.WaitCursor;

            //バックアップ
            _backupFolder = Path.Combine(_AppPath, "Backup");

            // バックアップフォルダーが存在しない場合は新規作成
            if (!Directory.Exists(_backupFolder))

                Directory.CreateDirectory(_backupFolder);
            // The timestamp is fourteen digits of local time (year down to seconds), so each run
            // writes a new file; two runs in the same second would produce the same name.
            _backupFileName = "コンバート前DBBackup" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            _strFlnm = Path.Combine(_backupFolder, _backupFileName);

            // The backup is taken before any table is touched, so a failed step can be rolled back
            // through Restore.
            DBBackup dbBackup = new DBBackup(_appSettings.GetDataSource());

            // On a failed backup the run stops before any conversion, and clearing _strFlnm means
            // File.Exists in Restore finds no backup for this run.
            if (dbBackup.BackUp(_strFlnm) == false)
            {
                this.Cursor = Cursors.Default;
                _strFlnm = "";
                return;
            }
            //表示件数クリア
            DisplayCountClear();

            //***** 文書件名簿取込 *****
            ClsParameter cArg = new ClsParameter
            {
                AppSettings = _appSettings,
                DoConvert = ckbBunsyo.Checked,
                CsvPathAndFileName = Path.Combine(_pathFolder, txtBunsyo.Text.Trim() + ".csv"),
                ParentForm = this,
                TableName = "DbunshoD",
            };
            // Both document steps write to DbunshoD; the on-form notice says existing .NET data is
            // removed by a conversion.
            ConvBunsyo convBunsyo = new ConvBunsyo(cArg);
            ClsKekka cKekkaBunsyo = convBunsyo.EldeniaToDotNetConvert();

            //結果リストに追加  
            cKekkaList.Add(cKekkaBunsyo);
            // The count is shown before the failure test, so a failed step still displays what it
            // reported.
            lblBunsyoCount.Text = cKekkaBunsyo.Total;
            // The handler runs on the UI thread, so Update forces the new count to paint before
            // the next, possibly long, step starts.
            Update();
            // The test is an exact string match; on failure the order is cursor reset, restore
            // prompt, then the log, and later steps are not run.
            if (cKekkaBunsyo.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                // リストアを促す
                Restore();
                // LogExists is passed as a file path; LogDisplay ignores an empty or missing one.
                LogDisplay(cKekkaBunsyo.LogExists);
                return;
            }
            //保存文書
            ConvHozonBunsyo convHozonBunsyo = new ConvHozonBunsyo(
                new ClsParameter
                {
                    AppSettings = _appSettings,
                    DoConvert = ckbHozonBunsyo.Checked,
                    CsvPathAndFileName = Path.Combine(_pathFolder, txtHozonBunsyo.Text.Trim() + ".csv"),
                    ParentForm = this,
                    TableName = "DbunshoD",
                }, ckbBunsyo.Checked);
            // The second constructor argument is whether 文書件名簿 was ticked, since both steps share
            // the DbunshoD table.
            ClsKekka cKekkaHozonBunsyo = convHozonBunsyo.EldeniaToDotNetConvert();

            cKekkaList.Add(cKekkaHozonBunsyo);
            lblHozonBunsyoCount.Text = cKekkaHozonBunsyo.Total;
            Update();
            if (cKekkaHozonBunsyo.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                Restore();
                LogDisplay(cKekkaHozonBunsyo.LogExists);
                return;
            }
            // 発信人
            ConvMaster convHasshin = new ConvMaster(new ClsParameter
            {
                AppSettings = _appSettings,
                DoConvert = ckbHasshin.Checked,
                CsvPathAndFileName = Path.Combine(_pathFolder, txtHasshin.Text.Trim() + ".csv"),
                ParentForm = this,
                TableName = "Mhsn100",
            });
            ClsKekka cKekkaHasshin = convHasshin.EldeniaToDotNetConvert();

            //結果リストに追加
            cKekkaList.Add(cKekkaHasshin);
            lblHasshinCount.Text = cKekkaHasshin.Total;
            Update();
            if (cKekkaHasshin.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                Restore();
                LogDisplay(cKekkaHasshin.LogExists);
                return;
            }
            // 受信人
            ConvMaster convJyushin = new ConvMaster(new ClsParameter
            {
                AppSettings = _appSettings,
                DoConvert = ckbJyushin.Checked,
                CsvPathAndFileName = Path.Combine(_pathFolder, txtJyushin.Text.Trim() + ".csv"),
                ParentForm = this,
                TableName = "Mjsn100",
            });
            ClsKekka cKekkaJyushin = convJyushin.EldeniaToDotNetConvert();

            //結果リストに追加
            cKekkaList.Add(cKekkaJyushin);
            lblJyushinCount.Text = cKekkaJyushin.Total;
            Update();
            if (cKekkaJyushin.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                Restore();

                LogDisplay(cKekkaJyushin.LogExists);
                return;
            }
            // 用務地
            ConvMaster convYoumuchi = new ConvMaster(new ClsParameter
            {
                AppSettings = _appSettings,
                DoConvert = ckbYoumuchi.Checked,
                CsvPathAndFileName = Path.Combine(_pathFolder, txtYoumuchi.Text.Trim() + ".csv"),
                ParentForm = this,
                TableName = "Myyt100",
            });
            ClsKekka cKekkaYoumuchi = convYoumuchi.EldeniaToDotNetConvert();

            //結果リストに追加
            cKekkaList.Add(cKekkaYoumuchi);
            lblYoumuCount.Text = cKekkaYoumuchi.Total;
            Update();
            if (cKekkaYoumuchi.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                Restore();
                LogDisplay(cKekkaYoumuchi.LogExists);
                return;
            }
            // 用務場所
            ConvMaster convYoumuBasyo = new ConvMaster(new ClsParameter
            {
                AppSettings = _appSettings,
                DoConvert = ckbYoumuBasyo.Checked,
                CsvPathAndFileName = Path.Combine(_pathFolder, txtYoumuBasyo.Text.Trim() + ".csv"),
                ParentForm = this,
                TableName = "Myyb100",
            });
            ClsKekka cKekkaYoumuBasyo = convYoumuBasyo.EldeniaToDotNetConvert();
            //結果リストに追加
            cKekkaList.Add(cKekkaYoumuBasyo);
            lblYoumuBasyoCount.Text = cKekkaYoumuBasyo.Total;
            Update();
            if (cKekkaYoumuBasyo.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                Restore();

                LogDisplay(cKekkaYoumuBasyo.LogExists);
                return;
            }
            // 配布先
            ConvMaster convHaihusaki = new ConvMaster(new ClsParameter
            {
                AppSettings = _appSettings,
                DoConvert = ckbHaihusaki.Checked,
                CsvPathAndFileName = Path.Combine(_pathFolder, txtHaihusaki.Text.Trim() + ".csv"),
                ParentForm = this,
                TableName = "Haifusaki",
            });
            ClsKekka cKekkaHaihusaki = convHaihusaki.EldeniaToDotNetConvert();

            //結果リストに追加
            cKekkaList.Add(cKekkaHaihusaki);
            lblHaihusakiCount.Text = cKekkaHaihusaki.Total;
            Update();
            if (cKekkaHaihusaki.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                Restore();
                LogDisplay(cKekkaHaihusaki.LogExists);
                return;
            }
            //分類取込
            ConvBunrui convBunrui = new ConvBunrui(new ClsParameter
            {
                AppSettings = _appSettings,
                DoConvert = ckbBunrui.Checked,
                CsvPathAndFileName = Path.Combine(_pathFolder, txtBunrui.Text.Trim() + ".csv"),
                ParentForm = this,
                TableName = "MbnruiA",
            });
            ClsKekka cKekkaBunrui = convBunrui.EldeniaToDotNetConvert();
            cKekkaList.Add(cKekkaBunrui);
            lblBunruiCount.Text = cKekkaBunrui.Total;
            Update();
            if (cKekkaBunrui.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                Restore();
                LogDisplay(cKekkaBunrui.LogExists);
                return;
            }
            // 基本情報
            ConvKihon convKihon = new ConvKihon(new ClsParameter
            {
                AppSettings = _appSettings,
                DoConvert = ckbKihon.Checked,
                CsvPathAndFileName = Path.Combine(_pathFolder, txtKihon.Text.Trim() + ".csv"),
                ParentForm = this,
                TableName = "kihon",
            });
            ClsKekka cKekkaKihon = convKihon.EldeniaToDotNetConvert();

            cKekkaList.Add(cKekkaKihon);
            lblKihonCount.Text = cKekkaKihon.Total;
            Update();
            if (cKekkaKihon.StrKekka == "失敗")
            {
                this.Cursor = Cursors.Default;
                Restore();

                LogDisplay(cKekkaKihon.LogExists);
                return;
            }

            // Reaching this line means no step's StrKekka equalled "失敗" exactly.
            this.Cursor = Cursors.Default;

            //正常終了
            var regex = new Regex("失敗", RegexOptions.Compiled);
            //リストの中に「失敗」がない場合は正常終了メッセージを表示
            if (cKekkaList.GetList().Where(s => regex.IsMatch(s.StrKekka)).Count() == 0)
            {
                // The regex matches "失敗" anywhere in StrKekka, so a result whose text contains it
                // without being equal to it passes the earlier checks yet suppresses this message.
                MessageBox.Show("コンバートが正常に終了しました。", "コンバート", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Disposing the main form closes it, which ends the message loop for this window.
        /// </summary>
        private void CmdEnd_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Every checkbox handler follows this pattern: its file name box is editable only while
        /// the box is ticked, and ValidationChk skips the checks for unticked items.
        /// </summary>
        private void ckbBunsyo_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbBunsyo.Checked == true)
            {
                txtBunsyo.Enabled = true;
            }
            else
            {
                txtBunsyo.Enabled = false;
            }
        }

        private void ckbHozonBunsyo_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbHozonBunsyo.Checked == true)
            {
                txtHozonBunsyo.Enabled = true;
            }
            else
            {
                txtHozonBunsyo.Enabled = false;
            }
        }

        private void ckbHasshin_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbHasshin.Checked == true)
            {
                txtHasshin.Enabled = true;
            }
            else
            {
                txtHasshin.Enabled = false;
            }
        }

        private void ckbJyushin_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbJyushin.Checked == true)
            {
                txtJyushin.Enabled = true;
            }
            else
            {
                txtJyushin.Enabled = false;
            }
        }

        private void ckbYoumuchi_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbYoumuchi.Checked == true)
            {
                txtYoumuchi.Enabled = true;
            }
            else
            {
                txtYoumuchi.Enabled = false;
            }
        }

        private void ckbYoumuBasyo_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbYoumuBasyo.Checked == true)
            {
                txtYoumuBasyo.Enabled = true;
            }
            else
            {
                txtYoumuBasyo.Enabled = false;
            }
        }

        private void ckbHaihusaki_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbHaihusaki.Checked == true)
            {
                txtHaihusaki.Enabled = true;
            }
            else
            {
                txtHaihusaki.Enabled = false;
            }
        }
        private void ckbBunrui_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbBunrui.Checked == true)
            {
                txtBunrui.Enabled = true;
            }
            else
            {
                txtBunrui.Enabled = false;
            }
        }
        private void ckbKihon_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbKihon.Checked == true)
            {
                txtKihon.Enabled = true;
            }
            else
            {
                txtKihon.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// フォルダ選択ダイアログ表示
        /// </summary>
        private void CmdRef_Click(object sender, EventArgs e)
        {
            // On Cancel the previous folder stays selected.
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                lblPathFolder.Text = folderDialog.SelectedPath;
                //選択したパスを退避しておく
                _pathFolder = lblPathFolder.Text;
            }
        }

        /// <summary>
        /// ファイル名入力チェック
        /// </summary>
        /// <param name="chekedFlg">チェックされているか</param>
        /// <param name="dataName">データ名</param>
        /// <param name="inputVal">入力値</param>
        /// <returns></returns>
        private bool FileNameInputChk(bool chekedFlg, string dataName, string inputVal)
        {
            //チェックされていてファイル名が未入力か?
            if ((chekedFlg == true) && (inputVal == ""))
            {
                // The test compares the text as typed, so a name of only spaces passes here;
                // FileExistChk then trims it to "", and with folder C:\Data it looks for
                // C:\Data\.csv.
                MessageBox.Show(dataName + "のcsvファイル名が指定してされていません。", "ファイル名未入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //バリデーションチェック成功を返す
            return true;
        }

        /// <summary>
        /// ファイル存在チェック
        /// </summary>
        /// <param name="chekedFlg">チェックされているか</param>
        /// <param name="dataName">データ名</param>
        /// <param name="inputVal">入力値</param>
        /// <returns></returns>
        private bool FileExistChk(bool chekedFlg, string dataName, string inputVal)
        {
            //CSVパスに指定したCSVファイルがあるかチェック
            if (chekedFlg == true && File.Exists(Path.Combine(_pathFolder, inputVal.Trim() + ".csv")) == false)
            {
                // Example: folder C:\Data and name " bnt06500 " check C:\Data\bnt06500.csv, the
                // same path the run handler builds. An unticked item always passes.
                MessageBox.Show(dataName + "のcsvファイルが存在していません。csvファイル名を再度確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //バリデーションチェック成功を返す
            return true;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true=成功、false=失敗</returns>
        private bool ValidationChk()
        {
            //パスが選択されているか
            if (lblPathFolder.Text == "")
            {
                // Checks run per item in screen order, name before existence, and stop at the
                // first failure so only one message is shown.
                MessageBox.Show("「csvデータ・ファイルパス選択」が指定されていません。\n csv保存フォルダが指定されているか再度確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbBunsyo.Checked, "文書件名簿", txtBunsyo.Text))
            {
                // Only the 文書件名簿 and 保存文書 failures move focus back to their text box; the other
                // items just return.
                txtBunsyo.Focus();
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbBunsyo.Checked, "文書件名簿", txtBunsyo.Text))
            {
                txtBunsyo.Focus();
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbHozonBunsyo.Checked, "保存文書", txtHozonBunsyo.Text))
            {
                txtHozonBunsyo.Focus();
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbHozonBunsyo.Checked, "保存文書", txtHozonBunsyo.Text))
            {
                txtHozonBunsyo.Focus();
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbHasshin.Checked, "発信人", txtHasshin.Text))
            {
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbHasshin.Checked, "発信人", txtHasshin.Text))
            {
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbJyushin.Checked, "受信人", txtJyushin.Text))
            {
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbJyushin.Checked, "受信人", txtJyushin.Text))
            {
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbYoumuchi.Checked, "用務地", txtYoumuchi.Text))
            {
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbYoumuchi.Checked, "用務地", txtYoumuchi.Text))
            {
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbYoumuBasyo.Checked, "用務場所", txtYoumuBasyo.Text))
            {
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbYoumuBasyo.Checked, "用務場所", txtYoumuBasyo.Text))
            {
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbHaihusaki.Checked, "配布先", txtHaihusaki.Text))
            {
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbHaihusaki.Checked, "配布先", txtHaihusaki.Text))
            {
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbBunrui.Checked, "分類", txtBunrui.Text))
            {
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbBunrui.Checked, "分類", txtBunrui.Text))
            {
                return false;
            }

            //ファイル名入力チェック
            if (!FileNameInputChk(ckbKihon.Checked, "基本情報", txtKihon.Text))
            {
                return false;
            }
            //存在チェック
            if (!FileExistChk(ckbKihon.Checked, "基本情報", txtKihon.Text))
            {
                return false;
            }
            //取込データにチェックする項目があるか?
            if (this.groupBox1.Controls.OfType<CheckBox>().Where(c => c.Checked == true).Count() == 0)
            {
                // Counts ticked checkboxes in groupBox1, which holds all nine data checkboxes, so
                // at least one item must be selected before a backup is taken.
                MessageBox.Show("取り込むデータ名が指定してされていません。\n取り込み対象データにチェックを入れて下さい。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            //バリデーションチェック成功を返す
            return true;
        }

        /// <summary>
        /// 表示件数をクリアする
        /// </summary>
        private void DisplayCountClear()
        {
            // Called on load and again only after a successful backup, so counts from an earlier
            // run stay visible if validation or the backup fails.
            lblBunsyoCount.Text = "";
            lblHozonBunsyoCount.Text = "";
            lblHasshinCount.Text = "";
            lblJyushinCount.Text = "";
            lblYoumuCount.Text = "";
            lblYoumuBasyoCount.Text = "";
            lblHaihusakiCount.Text = "";
            lblBunruiCount.Text = "";
            lblKihonCount.Text = "";
        }

        /// <summary>
        /// エラーログ表示
        /// </summary>
        private void LogDisplay(string errorLogPath)
        {
            // An empty or nonexistent path opens nothing; otherwise the log is opened in Notepad
            // as a separate process that the form does not wait for.
            if (errorLogPath == "")
            {
                return;
            }
            if (File.Exists(errorLogPath) == false)
            {
                return;
            }
            //メモ帳でテキストを表示する
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("notepad.exe", errorLogPath));
        }

        private void Restore()
        {
            // The prompt appears only when this run's backup file exists; with a failed backup
            // _strFlnm is empty and nothing is offered.
            if (File.Exists(_strFlnm))
            {
                var ret = MessageBox.Show("\nバックアップから復元しますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                //「OK」が選択された時
                if (ret == DialogResult.OK)
                {
                    this.Cursor = Cursors.Arrow;

                    DBBackup dbBackup = new DBBackup(_appSettings.GetDataSource());

                    // Uses the same data source as the backup taken at the start of the run.
                    dbBackup.Restore(_strFlnm);

                    this.Cursor = Cursors.Default;
                }
                //「Cancel」（処理を中断する）が押された時
                else if (ret == DialogResult.Cancel)
                {
                    // The message gives the backup folder and file name from this run so the user
                    // can restore by hand.
                    MessageBox.Show("キャンセルが選択されました。このままでは再度実行する事ができません。\n手動でバックアップデータからリストアを行ってください。\nエラーログを確認し問題解決後に再度実行してください。\n" +
                        "バックアップ保存先:" + _backupFolder + "\n" +
                        "バックアップファイル名:" + _backupFileName, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 全チェックボックスをONにする
        /// </summary>
        private void AllCheckBoxOn()
        {
            // Only controls whose type is exactly CheckBox are ticked, and only inside groupBox1.
            foreach (Control ctl in this.groupBox1.Controls)
            {
                if (ctl.GetType().Equals(typeof(CheckBox)))

                    ((CheckBox)ctl).Checked = true;
            }
        }

        /// <summary>
        /// バージョン情報取得
        /// </summary>
        private void getVersion()
        {
            LblVer.Text = "Ver." + Application.ProductVersion.Substring(0, 3);
        }
    }
}
