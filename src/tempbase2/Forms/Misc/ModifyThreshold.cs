/*
 * Lets the user edit the alarm thresholds of a Parameters object in one of two modes: fixed H/L
 * levels for one probe, or up to six dynamic boundaries per channel. On load, LoadThreshold
 * removes the tab page for the other mode and fills the remaining boxes from OldParameters. It
 * then records each box that holds a parseable number in ThresholdKVPairs. On the Modify click,
 * ChangeThreshold compares the enabled boxes with that snapshot; if nothing changed the dialog
 * just closes. Otherwise VerifyThreshold clones OldParameters into NewParameters, validates the
 * input and writes the new values, and ThresholdChanged receives the clone. ThresholdValueKeyPress
 * limits typing in every value box to a signed decimal number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tempbase2.Models;
using tempbase2.Utils;
using tempbase2.Consts;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Misc
{
    /// <summary>
    /// 报警阈值修改类
    /// </summary>
    public class ModifyThreshold : Form
    {
        /// <summary>
        /// 选项卡控件
        /// </summary>
        private TabControl tabCThreshold;
        /// <summary>
        /// Page holding the fixed-threshold boxes. In dynamic mode LoadThreshold removes it as
        /// index 0, so it must stay the first page added to tabCThreshold in InitializeComponent.
        /// </summary>
        private TabPage tabpS2;
        /// <summary>
        /// Page holding the six temperature and six humidity dynamic boxes. In fixed mode it is
        /// removed as index 1, so it must stay the second page added.
        /// </summary>
        private TabPage tabpM2;

        /// <summary>
        /// 单探头面板
        /// </summary>
        private Label lbSHumiL1Unit;
        /// <summary>
        /// The Text labels are rewritten at load with the channel names from OldParameters, and the
        /// Unit labels with Public.Sensor1Unit or Public.Sensor2Unit.
        /// </summary>
        private Label lbSHumiH1Unit;
        private Label lbSTempL2Unit;
        private Label lbSTempL1Unit;
        private Label lbSTempH1Unit;
        private Label lbSTempH2Unit;
        private Label lbSTempH3Unit;
        /// <summary>
        /// VerifyThreshold tells these boxes apart only by name substrings (tbSTemp, tbSHumi, H1,
        /// H2, H3, L1, L2) and orders them by the numeric Tag set in InitializeComponent: H3=1,
        /// H2=2, H1=3, L1=4, L2=5, humidity H1=6, humidity L1=7. Renaming a box or changing a Tag
        /// changes which level it is checked and stored as.
        /// </summary>
        private TextBox tbSHumiL1Value;
        private Label lbSHumiL1Text;
        private TextBox tbSHumiH1Value;
        private Label lbSHumiH1Text;
        private TextBox tbSTempL2Value;
        private Label lbSTempL2Text;
        private TextBox tbSTempL1Value;
        private Label lbSTempL1Text;
        private TextBox tbSTempH1Value;
        private Label lbSTempH1Text;
        private TextBox tbSTempH2Value;
        private Label lbSTempH2Text;
        private TextBox tbSTempH3Value;
        private Label lbSTempH3Text;

        /// <summary>
        /// 确认按钮
        /// </summary>
        private Button btnModify;
        /// <summary>
        /// Splits the dynamic page into two equal columns, with pnlMTemp on the left and pnlMHumi
        /// on the right.
        /// </summary>
        private TableLayoutPanel tlpMControls;
        /// <summary>
        /// Every TextBox directly inside this panel is treated as a temperature boundary box by
        /// GetThresholdCtrls, ChangeThreshold and VerifyThreshold.
        /// </summary>
        private Panel pnlMTemp;
        /// <summary>
        /// Disabled as a whole when the second channel has no alarm. Its boxes then keep their
        /// empty initial text and are dropped by GetThresholdCtrls.
        /// </summary>
        private Panel pnlMHumi;

        /// <summary>
        /// At load each of these labels is replaced with "Tn ↑ :" or "Tn ↓ :", based on the
        /// direction of level n.
        /// </summary>
        private Label lbT6Text;
        private Label lbT5Text;
        private Label lbT4Text;
        private Label lbT3Text;
        private Label lbT2Text;
        private Label lbT1Text;
        /// <summary>
        /// The Tag of each tbT and tbH box ("1" to "6") is its level. VerifyThreshold writes box n
        /// into index n-1 of the matching limit array.
        /// </summary>
        private TextBox tbT6Value;
        private TextBox tbT5Value;
        private TextBox tbT4Value;
        private TextBox tbT3Value;
        private TextBox tbT2Value;
        private TextBox tbT1Value;
        private Label lbT6Unit;
        private Label lbT5Unit;
        private Label lbT4Unit;
        private Label lbT3Unit;
        private Label lbT2Unit;
        private Label lbT1Unit;
        private Label lbH6Unit;
        private Label lbH5Unit;
        private Label lbH4Unit;
        private Label lbH3Unit;
        private Label lbH2Unit;
        private Label lbH1Unit;
        private TextBox tbH6Value;
        private TextBox tbH5Value;
        private TextBox tbH4Value;
        private TextBox tbH3Value;
        private TextBox tbH2Value;
        private TextBox tbH1Value;

        private Label lbH6Text;
        private Label lbH5Text;
        private Label lbH4Text;
        private Label lbH3Text;
        private Label lbH2Text;
        private Label lbH1Text;

        /// <summary>
        /// 旧参数实例
        /// </summary>
        public Parameters OldParameters
        {
            // Set only by the constructor. The form reads it and clones it but never writes to it.
            get;
            set;
        }

        /// <summary>
        /// 新参数实例
        /// </summary>
        public Parameters NewParameters
        {
            // Assigned a fresh clone at the start of each VerifyThreshold call and filled only
            // after every check passes. This is the object ThresholdChanged receives.
            get;
            set;
        }

        /// <summary>
        /// 旧报警模式温湿度值的键值对集合
        /// </summary>
        private Dictionary<string, string> ThresholdKVPairs
        {
            // Maps a box Name to its text as loaded, only for boxes that held a parseable number.
            // Every TextBox still enabled after load is a key here, which ChangeThreshold relies
            // on when indexing by name. VerifyThreshold uses the keys to decide which boxes to
            // validate and store.
            get;
            set;
        }

        /// <summary>
        /// 报警边界点动态比较的报警温度报警方向与文本框键值对
        /// </summary>
        private Dictionary<TextBox, int> DirectionTKVPairs
        {
            // Holds each temperature box enabled by DynamicAlarmCheckT, with its direction value.
            // 0 is treated as an upper boundary and 1 as a lower one in VerifyThreshold. Only
            // created in dynamic mode.
            get;
            set;
        }

        /// <summary>
        /// 报警边界点动态比较的报警湿度报警方向与文本框键值对
        /// </summary>
        private Dictionary<TextBox, int> DirectionHKVPairs
        {
            // Same as DirectionTKVPairs for humidity. It stays empty when the second channel has
            // no alarm, so the humidity direction check is skipped.
            get;
            set;
        }

        /// <summary>
        /// 修改报警阀值委托
        /// </summary>
        public event Action<Parameters> ThresholdChanged;

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it while it is null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p"></param>
        public ModifyThreshold(Parameters p)
        {
            // Must run first: it creates every control the other methods touch. OldParameters is
            // not read until Load, so assigning it afterwards is fine.
            InitializeComponent();
            OldParameters = p;
        }

        /// <summary>
        /// 载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyThreshold_Load(object sender, EventArgs e)
        {
            //为了不显示Tab标签使用如下配置
            tabCThreshold.ItemSize = new Size(0, 1);
            tabCThreshold.Appearance = TabAppearance.FlatButtons;
            tabCThreshold.SizeMode = TabSizeMode.Fixed;

            // Replaces the "Modify" text set in InitializeComponent with the translated label.
            btnModify.Text = Translator._("确定");
            // Runs after the tab strip is hidden. It removes one page, so the only page left is
            // the one matching the device mode.
            LoadThreshold();
        }

        /// <summary>
        /// 载入报警阀值
        /// </summary>
        private void LoadThreshold()
        {
            //动态阀值比较模式与单探头固定阀值模式载入方式不同
            if (OldParameters.IsSupportDynamicAlarm())
            {
                //载入动态比较报警
                tabCThreshold.TabPages.RemoveAt(0);
                // List index i matches level i+1 and the Tag of each box. The parameter arrays are
                // indexed with the same i, so an array longer than six would make these list
                // indexers throw ArgumentOutOfRangeException.
                List<Label> lbTTexts = new List<Label> { lbT1Text, lbT2Text, lbT3Text, lbT4Text, lbT5Text, lbT6Text };
                List<Label> lbTUnits = new List<Label> { lbT1Unit, lbT2Unit, lbT3Unit, lbT4Unit, lbT5Unit, lbT6Unit };
                List<TextBox> tbTValues = new List<TextBox> { tbT1Value, tbT2Value, tbT3Value, tbT4Value, tbT5Value, tbT6Value };

                List<Label> lbHTexts = new List<Label> { lbH1Text, lbH2Text, lbH3Text, lbH4Text, lbH5Text, lbH6Text };
                List<Label> lbHUnits = new List<Label> { lbH1Unit, lbH2Unit, lbH3Unit, lbH4Unit, lbH5Unit, lbH6Unit };
                List<TextBox> tbHValues = new List<TextBox> { tbH1Value, tbH2Value, tbH3Value, tbH4Value, tbH5Value, tbH6Value };

                //报警值上下限方向与文本框键值对集合
                DirectionTKVPairs = new Dictionary<TextBox, int>();
                // Both maps are keyed by the TextBox instance, not its name.
                DirectionHKVPairs = new Dictionary<TextBox, int>();

                //载入动态比较温度报警各项参数
                for (int i = 0; i < OldParameters.DynamicAlarmCheckT.Length; i++)
                {
                    // Boxes disabled here still get text from the loop below, but they are left
                    // out of ThresholdKVPairs, the change check and verification.
                    tbTValues[i].Enabled = OldParameters.DynamicAlarmCheckT[i];
                }

                for (int i = 0; i < OldParameters.DynamicAlarmDirectionT.Length; i++)
                {
                    // Direction 0 is labelled ↑; any other value is labelled ↓.
                    if (OldParameters.DynamicAlarmDirectionT[i] == 0)
                    {
                        lbTTexts[i].Text = "T" + (i + 1).ToString() + " ↑ :";
                    }
                    else
                    {
                        lbTTexts[i].Text = "T" + (i + 1).ToString() + " ↓ :";
                    }
                    // Relies on Enabled having been set by the loop above, so only checked levels
                    // enter the direction map.
                    if (tbTValues[i].Enabled)
                    {
                        DirectionTKVPairs.Add(tbTValues[i], OldParameters.DynamicAlarmDirectionT[i]);
                    }
                }

                // The loop bound comes from DynamicAlarmLimitValueT, but the text comes from
                // DynamicAlarmLimitValueDescT. The description array must therefore be at least as
                // long as the value array.
                for (int i = 0; i < OldParameters.DynamicAlarmLimitValueT.Length; i++)
                {
                    tbTValues[i].Text = OldParameters.DynamicAlarmLimitValueDescT[i];
                }

                // All six unit labels are set, including those of disabled levels.
                lbTUnits.ForEach(s => s.Text = Public.Sensor1Unit);

                //2通道是否启用动态比较判断
                if (OldParameters.Sensor2AlarmAviable)
                {
                    //载入动态比较湿度报警各项参数
                    for (int i = 0; i < OldParameters.DynamicAlarmCheckH.Length; i++)
                    {
                        // Humidity follows the same pattern as temperature: the check flag sets
                        // Enabled, and only enabled boxes enter DirectionHKVPairs.
                        tbHValues[i].Enabled = OldParameters.DynamicAlarmCheckH[i];
                    }

                    for (int i = 0; i < OldParameters.DynamicAlarmDirectionH.Length; i++)
                    {
                        if (OldParameters.DynamicAlarmDirectionH[i] == 0)
                        {
                            lbHTexts[i].Text = "H" + (i + 1).ToString() + " ↑ :";
                        }
                        else
                        {
                            lbHTexts[i].Text = "H" + (i + 1).ToString() + " ↓ :";
                        }
                        if (tbHValues[i].Enabled)
                        {
                            DirectionHKVPairs.Add(tbHValues[i], OldParameters.DynamicAlarmDirectionH[i]);
                        }
                    }

                    for (int i = 0; i < OldParameters.DynamicAlarmLimitValueH.Length; i++)
                    {
                        tbHValues[i].Text = OldParameters.DynamicAlarmLimitValueDescH[i];
                    }

                    lbHUnits.ForEach(s => s.Text = Public.Sensor2Unit);
                }
                else
                {
                    // With the panel disabled, its boxes report Enabled as false and keep empty
                    // text. Humidity then adds nothing to the snapshot, the change check or the
                    // checks.
                    pnlMHumi.Enabled = false;
                }

                //记录报警阀值键值对集合
                ThresholdKVPairs = new Dictionary<string, string>();

                //读取面板内的所有温湿度报警输入框
                List<Control> tCtrls = GetThresholdCtrls(pnlMTemp);
                // Must come after every Text and Enabled assignment above: GetThresholdCtrls
                // snapshots the current text and may disable boxes.
                List<Control> hCtrls = GetThresholdCtrls(pnlMHumi);

                //加入键值对
                tCtrls.ForEach(s => ThresholdKVPairs.Add(s.Name, s.Text));
                // Dictionary.Add throws on a duplicate key. This holds only because the tbT and
                // tbH names are all distinct.
                hCtrls.ForEach(s => ThresholdKVPairs.Add(s.Name, s.Text));
            }
            else
            {
                //载入单探头固定阀值报警
                tabCThreshold.TabPages.RemoveAt(1);
                // Replaces the initial placeholder labels with the temperature channel name from
                // the parameters.
                lbSTempH3Text.Text = "H3(" + OldParameters.Sensor1TempName + "):";
                lbSTempH2Text.Text = "H2(" + OldParameters.Sensor1TempName + "):";
                lbSTempH1Text.Text = "H1(" + OldParameters.Sensor1TempName + "):";
                lbSTempL1Text.Text = "L1(" + OldParameters.Sensor1TempName + "):";
                lbSTempL2Text.Text = "L2(" + OldParameters.Sensor1TempName + "):";

                lbSHumiH1Text.Text = "H1(" + OldParameters.Sensor2HumiName + "):";
                lbSHumiL1Text.Text = "L1(" + OldParameters.Sensor2HumiName + "):";

                lbSTempH3Unit.Text = Public.Sensor1Unit;
                lbSTempH2Unit.Text = Public.Sensor1Unit;
                lbSTempH1Unit.Text = Public.Sensor1Unit;
                lbSTempL1Unit.Text = Public.Sensor1Unit;
                lbSTempL2Unit.Text = Public.Sensor1Unit;

                lbSHumiH1Unit.Text = Public.Sensor2Unit;
                lbSHumiL1Unit.Text = Public.Sensor2Unit;

                //判断温度是几级报警状态
                if (OldParameters.AlarmModeTempValue == 1)
                {
                    // Level 1 uses only H1 and L1, read from index 0 of each description array.
                    // H3, H2 and L2 are disabled and later dropped from the snapshot.
                    tbSTempH3Value.Enabled = false;
                    tbSTempH2Value.Enabled = false;
                    tbSTempH1Value.Text = OldParameters.UpperLimitTempDSC[0];
                    tbSTempL1Value.Text = OldParameters.LowerLimitTempDSC[0];
                    tbSTempL2Value.Enabled = false;
                }
                else if (OldParameters.AlarmModeTempValue == 2)
                {
                    // Level 2 fills H3, H2 and H1 from upper indexes 2, 1 and 0, and L1 and L2
                    // from lower indexes 0 and 1. Any other mode value fills nothing, so
                    // GetThresholdCtrls finds every temperature box empty and disables it.
                    tbSTempH3Value.Text = OldParameters.UpperLimitTempDSC[2];
                    tbSTempH2Value.Text = OldParameters.UpperLimitTempDSC[1];
                    tbSTempH1Value.Text = OldParameters.UpperLimitTempDSC[0];
                    tbSTempL1Value.Text = OldParameters.LowerLimitTempDSC[0];
                    tbSTempL2Value.Text = OldParameters.LowerLimitTempDSC[1];
                }
                //判断2通道是否启用报警
                if (OldParameters.Sensor2AlarmAviable)
                {
                    // Humidity has a single level, index 0 of each description array.
                    tbSHumiH1Value.Text = OldParameters.UpperLimitHumiDSC[0];
                    tbSHumiL1Value.Text = OldParameters.LowerLimitHumiDSC[0];
                }
                else//未启用2通道报警，禁用控件输入
                {
                    tbSHumiH1Value.Enabled = false;
                    tbSHumiL1Value.Enabled = false;
                }

                //记录报警阀值键值对集合
                ThresholdKVPairs = new Dictionary<string, string>();

                //读取面板内的所有温湿度报警输入框
                List<Control> tCtrls = GetThresholdCtrls(tabpS2);
                // One call over tabpS2 covers both temperature and humidity, because all
                // fixed-mode boxes sit directly on that page.
                tCtrls.ForEach(s => ThresholdKVPairs.Add(s.Name, s.Text));
            }
        }

        /// <summary>
        /// 获取指定容器下的可编辑的温/湿度报警框
        /// </summary>
        /// <param name="parentCtrl">指定容器</param>
        /// <returns>文本框集合</returns>
        private List<Control> GetThresholdCtrls(Control parentCtrl)
        {
            // Has a side effect: any box whose text does not parse is cleared and disabled, so
            // every box left enabled afterwards holds a number. Any exception returns an empty
            // list, and those boxes then never enter ThresholdKVPairs.
            try
            {
                //根据类型TextBox筛选
                List<Control> tBoxes = parentCtrl.Controls.Cast<Control>().Where(s => s.GetType() == typeof(TextBox)).ToList();

                //清空并禁用内容不为浮点型的报警值文本框
                tBoxes.ForEach(s =>
                {
                    float temp;
                    // float.TryParse here, and Convert.ToSingle in VerifyThreshold, use the
                    // current culture's number format. Empty text always fails.
                    if (!float.TryParse(s.Text, out temp))
                    {
                        s.Text = "";
                        s.Enabled = false;
                    }
                });

                // Filtering again after the loop drops boxes disabled inside it, as well as those
                // disabled earlier, such as unchecked dynamic levels or unused fixed levels.
                tBoxes = tBoxes.Where(s => s.Enabled).ToList();

                return tBoxes;
            }
            catch (Exception)
            {
                return new List<Control>();
            }

        }

        /// <summary>
        /// 检测报警阀值是否被修改
        /// </summary>
        /// <returns>是：被修改；否：未被修改</returns>
        private bool ChangeThreshold()
        {
            // Only enabled boxes are compared, which are exactly the ThresholdKVPairs keys.
            // Disabled levels can never count as a change.
            List<Control> Ctrls = new List<Control>();

            //动态阀值比较模式与单探头固定阀值模式的查找方式不同
            if (OldParameters.IsSupportDynamicAlarm())
            {
                //查找温湿度动态比较报警文本框中 主动生效 的报警值文本框
                Ctrls = pnlMTemp.Controls.Cast<Control>().Where(s => s.GetType() == typeof(TextBox) && s.Enabled).ToList();
                // Boxes in a disabled pnlMHumi report Enabled as false, so they are not collected
                // here.
                Ctrls.AddRange(pnlMHumi.Controls.Cast<Control>().Where(s => s.GetType() == typeof(TextBox) && s.Enabled).ToList());
            }
            else
            {
                //查找温湿度固定阀值报警文本框中 主动生效 的报警值文本框
                Ctrls = tabpS2.Controls.Cast<Control>().Where(s => s.GetType() == typeof(TextBox) && s.Enabled).ToList();
            }

            //检查对比值有无变动
            foreach (Control Ctrl in Ctrls)
            {
                // Exact string comparison. Changing "25" to "25.0" counts as a change, while
                // editing a value and typing it back does not.
                if (ThresholdKVPairs[Ctrl.Name] != Ctrl.Text)
                {
                    return true;
                }
            }

            // Every enabled box matches its loaded text, so the click closes the dialog without
            // raising ThresholdChanged.
            return false;
        }

        /// <summary>
        /// 校验报警阀值
        /// </summary>
        /// <returns>是：校验通过；否：校验不通过</returns>
        private bool VerifyThreshold()
        {
            #region 初始化新的参数实体并更改
            //1.实例化拷贝新的设备参数实体，以下操作无误后提交防止纠错
            NewParameters = OldParameters.Clone() as Parameters;
            #endregion

            #region 校验用户输入值的格式与范围
            //动态阀值比较模式与单探头固定阀值模式的查找方式不同
            if (OldParameters.IsSupportDynamicAlarm())
            {
                //查找温湿度动态比较报警文本框中的所有报警值文本框
                List<Control> tCtrls = pnlMTemp.Controls.Cast<Control>().Where(s => ThresholdKVPairs.ContainsKey(s.Name)).ToList();
                // Selecting by ThresholdKVPairs keys means only boxes that held a number at load
                // are checked and written. Boxes left out keep the cloned old value in
                // NewParameters.
                List<Control> hCtrls = pnlMHumi.Controls.Cast<Control>().Where(s => ThresholdKVPairs.ContainsKey(s.Name)).ToList();

                //判断文本框不为空
                if (tCtrls.LongCount(s => s.Text == string.Empty) > 0 || hCtrls.LongCount(s => s.Text == string.Empty) > 0)
                {
                    Message.ShowError(Translator._("报警值不可为空"));
                    // Empty text is reported before parsing, so a cleared box gets the "cannot be
                    // empty" message rather than a format error.
                    return false;
                }

                //判断文本框格式
                if (!tCtrls.All(s => { float temp; return float.TryParse(s.Text, out temp); }))
                {
                    Message.ShowError(Translator._("输入的温度值格式不正确"));
                    // The key filter still lets through text such as a lone "-", which fails here.
                    return false;
                }

                if (!hCtrls.All(s => { float temp; return float.TryParse(s.Text, out temp); }))
                {
                    Message.ShowError(Translator._("输入的湿度值格式不正确"));
                    return false;
                }

                //获取温湿度输入框元素集合
                List<float> tempCtrlValues = tCtrls.Where(s => s.Name.Contains("tbT")).OrderBy(s => Convert.ToInt32(s.Tag)).Select(s => Convert.ToSingle(s.Text)).ToList();
                // Ordering by Tag puts each value at its level minus one, so index 0 is T1 or H1.
                List<float> humiCtrlValues = hCtrls.Where(s => s.Name.Contains("tbH")).OrderBy(s => Convert.ToInt32(s.Tag)).Select(s => Convert.ToSingle(s.Text)).ToList();

                //2. 判断用户输入范围
                //判断温度最大值范围
                if (tempCtrlValues.Exists(s => s > OldParameters.AlarmRangeMaxTemp))
                {
                    // The bounds come from OldParameters. The maximum is checked before the
                    // minimum, and the first failing check returns.
                    Message.ShowInfo(Translator._("温度值不能超过") + " " + OldParameters.AlarmRangeMaxTemp.ToString() + Public.Sensor1Unit);
                    return false;
                }

                //判断温度最小值范围
                if (tempCtrlValues.Exists(s => s < OldParameters.AlarmRangeMinTemp))
                {
                    Message.ShowInfo(Translator._("温度值不能低于") + " " + OldParameters.AlarmRangeMinTemp.ToString() + Public.Sensor1Unit);
                    return false;
                }

                //判断是否有重复温度输入
                if (tempCtrlValues.Exists(s => tempCtrlValues.Count(q => q == s) > 1))
                {
                    // Uses exact float equality: 20 and 20.0 are duplicates, 20 and 20.01 are not.
                    // Duplicates are only checked within one channel.
                    Message.ShowInfo(Translator._("输入的温度值不正确"));
                    return false;
                }

                //判断是否有重复湿度输入
                if (humiCtrlValues.Exists(s => humiCtrlValues.Count(q => q == s) > 1))
                {
                    Message.ShowInfo(Translator._("输入的湿度值不正确"));
                    return false;
                }

                //判断湿度最大值范围
                if (humiCtrlValues.Exists(s => s > OldParameters.AlarmRangeMaxHumi))
                {
                    Message.ShowInfo(Translator._("湿度值不能超过") + " " + OldParameters.AlarmRangeMaxHumi.ToString() + Public.Sensor2Unit);
                    return false;
                }

                //判断湿度最小值范围
                if (humiCtrlValues.Exists(s => s < OldParameters.AlarmRangeMinHumi))
                {
                    Message.ShowInfo(Translator._("湿度值不能低于") + " " + OldParameters.AlarmRangeMinHumi.ToString() + Public.Sensor2Unit);
                    return false;
                }

                //3.动态报警方向判断
                //3.1 判断温度
                if (DirectionTKVPairs.Count > 0)
                {
                    // Direction 0 boxes are upper boundaries and direction 1 boxes are lower ones.
                    // The current box text is used, so the user's edits are what get compared.
                    List<TextBox> upperTCtrls = DirectionTKVPairs.Where(s => s.Value == 0).Select(s => s.Key).ToList();
                    List<TextBox> belowTCtrls = DirectionTKVPairs.Where(s => s.Value == 1).Select(s => s.Key).ToList();
                    // The ordering rule applies only when both kinds exist. With only upper or
                    // only lower boundaries, any values within range are accepted.
                    if (upperTCtrls.Count > 0 && belowTCtrls.Count > 0)
                    {
                        //获取最小的大值与最大的小值
                        float minUpper = Convert.ToSingle(upperTCtrls[0].Text);
                        // Seeded with the first box, then folded over all boxes. Example: uppers
                        // 30 and 28 with lowers 10 and 15 give 28 > 15, which passes. Changing a
                        // lower to 29 gives 28 <= 29, which is rejected.
                        float maxLower = Convert.ToSingle(belowTCtrls[0].Text);
                        upperTCtrls.ForEach(s => { minUpper = Math.Min(minUpper, Convert.ToSingle(s.Text)); });
                        belowTCtrls.ForEach(s => { maxLower = Math.Max(maxLower, Convert.ToSingle(s.Text)); });

                        //判断大值是否大于小值
                        if (minUpper <= maxLower)
                        {
                            Message.ShowError(Translator._("上限值必须高于下限值"));
                            return false;
                        }
                    }
                }

                //3.2 判断湿度
                if (DirectionHKVPairs.Count > 0)
                {
                    // Same rule for humidity. DirectionHKVPairs is empty when the second channel
                    // has no alarm, so this block does nothing then.
                    List<TextBox> upperHCtrls = DirectionHKVPairs.Where(s => s.Value == 0).Select(s => s.Key).ToList();
                    List<TextBox> belowHCtrls = DirectionHKVPairs.Where(s => s.Value == 1).Select(s => s.Key).ToList();
                    if (upperHCtrls.Count > 0 && belowHCtrls.Count > 0)
                    {
                        //获取最小的大值与最大的小值
                        float minUpper = Convert.ToSingle(upperHCtrls[0].Text);
                        float maxLower = Convert.ToSingle(belowHCtrls[0].Text);
                        upperHCtrls.ForEach(s => { minUpper = Math.Min(minUpper, Convert.ToSingle(s.Text)); });
                        belowHCtrls.ForEach(s => { maxLower = Math.Max(maxLower, Convert.ToSingle(s.Text)); });

                        //判断大值是否大于小值
                        if (minUpper <= maxLower)
                        {
                            Message.ShowError(Translator._("上限值必须高于下限值"));
                            return false;
                        }
                    }
                }

                //4. 将用户输入值赋予新参数实体（按文本框的 Tag 对应报警级别）
                foreach (Control Ctrl in tCtrls.Where(s => s.Name.Contains("tbT")))
                {
                    // The Tag picks the array slot: tbT3Value has Tag "3" and writes index 2. This
                    // runs only after every check above has passed.
                    NewParameters.DynamicAlarmLimitValueT[Convert.ToInt32(Ctrl.Tag) - 1] = Convert.ToSingle(Ctrl.Text);
                }

                foreach (Control Ctrl in hCtrls.Where(s => s.Name.Contains("tbH")))
                {
                    NewParameters.DynamicAlarmLimitValueH[Convert.ToInt32(Ctrl.Tag) - 1] = Convert.ToSingle(Ctrl.Text);
                }
            }
            else
            {
                //查找温湿度固定阀值报警文本框中的所有报警值文本框
                List<Control> tCtrls = tabpS2.Controls.Cast<Control>().Where(s => ThresholdKVPairs.ContainsKey(s.Name) & s.Name.Contains("tbSTemp")).ToList();
                // Temperature and humidity boxes share tabpS2, so the name substring splits them.
                List<Control> hCtrls = tabpS2.Controls.Cast<Control>().Where(s => ThresholdKVPairs.ContainsKey(s.Name) & s.Name.Contains("tbSHumi")).ToList();

                //判断文本框不为空
                if (tCtrls.LongCount(s => s.Text == string.Empty) > 0 || hCtrls.LongCount(s => s.Text == string.Empty) > 0)
                {
                    Message.ShowError(Translator._("报警值不可为空"));
                    return false;
                }

                //判断文本框格式
                if (!tCtrls.All(s => { float temp; return float.TryParse(s.Text, out temp); }))
                {
                    Message.ShowError(Translator._("输入的温度值格式不正确"));
                    return false;
                }

                if (!hCtrls.All(s => { float temp; return float.TryParse(s.Text, out temp); }))
                {
                    Message.ShowError(Translator._("输入的湿度值格式不正确"));
                    return false;
                }

                //获取温湿度输入框元素集合
                List<float> upperTCtrlValues = tCtrls.Where(s => s.Name.Contains("tbSTempH")).OrderByDescending(s => Convert.ToInt32(s.Tag)).Select(s => Convert.ToSingle(s.Text)).ToList();
                // Descending Tag order gives [H1, H2, H3] for upper, [L2, L1] for lower and [L1,
                // H1] for humidity, minus any disabled boxes. In level-1 mode the lists are [H1]
                // and [L1].
                List<float> belowTCtrlValues = tCtrls.Where(s => s.Name.Contains("tbSTempL")).OrderByDescending(s => Convert.ToInt32(s.Tag)).Select(s => Convert.ToSingle(s.Text)).ToList();
                List<float> humiCtrlValues = hCtrls.OrderByDescending(s => Convert.ToInt32(s.Tag)).Select(s => Convert.ToSingle(s.Text)).ToList();

                //2. 判断用户输入范围
                //判断温度最大值范围
                if (upperTCtrlValues.Exists(s => s > OldParameters.AlarmRangeMaxTemp))
                {
                    // Only the H boxes are compared with the maximum, and only the L boxes with
                    // the minimum.
                    Message.ShowInfo(Translator._("温度上限值不能超过") + " " + OldParameters.AlarmRangeMaxTemp.ToString() + Public.Sensor1Unit);
                    return false;
                }

                //判断温度最小值范围
                if (belowTCtrlValues.Exists(s => s < OldParameters.AlarmRangeMinTemp))
                {
                    Message.ShowInfo(Translator._("温度下限值不能低于") + " " + OldParameters.AlarmRangeMinTemp.ToString() + Public.Sensor1Unit);
                    return false;
                }

                //判断湿度最大值范围
                if (humiCtrlValues.Exists(s => s > OldParameters.AlarmRangeMaxHumi))
                {
                    // Humidity is checked against both bounds, with H1 and L1 in one list.
                    Message.ShowInfo(Translator._("湿度上限值设定不能超过") + OldParameters.AlarmRangeMaxHumi.ToString());
                    return false;
                }

                //判断湿度最小值范围
                if (humiCtrlValues.Exists(s => s < OldParameters.AlarmRangeMinHumi))
                {
                    Message.ShowInfo(Translator._("湿度下限值设定不能低于") + OldParameters.AlarmRangeMinHumi.ToString());
                    return false;
                }

                //3. 判断温湿度设定值合理性
                //3.1 检查温度设定值合理性
                if (upperTCtrlValues.Count == 3)
                {
                    // Three upper values exist only in level-2 mode. Index 2 is H3 and index 1 is
                    // H2; for example, H2 30 with H3 30.4 fails, because 0.4 < 0.5.
                    if (upperTCtrlValues[2] - upperTCtrlValues[1] < 0.5)
                    {
                        Message.ShowError(Translator._("报警值H3必须比H2高0.5度"));
                        return false;
                    }
                }
                // Also runs in level-2 mode, after the H3 check, so the upper levels must step up
                // by at least 0.5 each.
                if (upperTCtrlValues.Count >= 2)
                {
                    // Index 1 is H2 and index 0 is H1.
                    if (upperTCtrlValues[1] - upperTCtrlValues[0] < 0.5)
                    {
                        Message.ShowError(Translator._("报警值H2必须比H1高0.5度"));
                        return false;
                    }
                }
                if (upperTCtrlValues.Count > 0)
                {
                    // Index 0 is H1; L1 is last in the lower list ([L2, L1] with two levels), and H1
                    // must lead L1 by at least 0.5.
                    if (belowTCtrlValues.Count > 0)
                    {
                        // Example: H1 25 with L1 24.6 gives 0.4 and fails; with L1 24.5 the gap is
                        // exactly 0.5 and passes.
                        if (upperTCtrlValues[0] - belowTCtrlValues.Last() < 0.5)
                        {
                            Message.ShowError(Translator._("报警值H1必须比L1高0.5度"));
                            return false;
                        }
                    }
                }
                // With [L2, L1], index 1 minus index 0 is L1 - L2, so L1 must be at least 0.5
                // above L2.
                if (belowTCtrlValues.Count == 2)
                {
                    if (belowTCtrlValues[1] - belowTCtrlValues[0] < 0.5)
                    {
                        Message.ShowError(Translator._("报警值L1必须比L2高0.5度"));
                        return false;
                    }
                }
                //3.2 检查湿度设定值合理性
                if (humiCtrlValues.Count == 2)
                {
                    // With [L1, H1], H1 must be at least 1.0 above L1. For example, H1 60 with L1
                    // 59.5 fails.
                    if (humiCtrlValues[1] - humiCtrlValues[0] < 1.0)
                    {
                        Message.ShowError(Translator._("上限值必须高于下限值"));
                        return false;
                    }
                }

                //4. 将新值赋值给参数实体
                //4.1 将新温度值赋值给参数实体
                foreach (Control Ctrl in tCtrls)
                {
                    // Load read the ...DSC description arrays, but new values go into the ...Value
                    // arrays; the description arrays in the clone are not updated here. Each box
                    // name holds one level token, so the order of these tests does not matter.
                    if (Ctrl.Name.Contains("H1"))
                    {
                        NewParameters.UpperLimitTempValue[0] = Convert.ToSingle(Ctrl.Text);
                    }
                    else if (Ctrl.Name.Contains("H2"))
                    {
                        NewParameters.UpperLimitTempValue[1] = Convert.ToSingle(Ctrl.Text);
                    }
                    else if (Ctrl.Name.Contains("H3"))
                    {
                        NewParameters.UpperLimitTempValue[2] = Convert.ToSingle(Ctrl.Text);
                    }
                    else if (Ctrl.Name.Contains("L1"))
                    {
                        NewParameters.LowerLimitTempValue[0] = Convert.ToSingle(Ctrl.Text);
                    }
                    else if (Ctrl.Name.Contains("L2"))
                    {
                        NewParameters.LowerLimitTempValue[1] = Convert.ToSingle(Ctrl.Text);
                    }
                }

                //4.2 将新湿度值赋值给参数实体
                foreach (Control Ctrl in hCtrls)
                {
                    if (Ctrl.Name.Contains("H1"))
                    {
                        // Only enabled humidity boxes are in hCtrls, so with the second channel's
                        // alarm off the cloned humidity limits are kept.
                        NewParameters.UpperLimitHumiValue[0] = Convert.ToSingle(Ctrl.Text);
                    }
                    else if (Ctrl.Name.Contains("L1"))
                    {
                        NewParameters.LowerLimitHumiValue[0] = Convert.ToSingle(Ctrl.Text);
                    }
                }
            }
            #endregion

            // Reaching this point means NewParameters holds the old values plus every validated
            // edit.
            return true;
        }

        /// <summary>
        /// 点击确认按钮，修改报警阀值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            //5.判断报警阀值是否被修改
            //5.1 客户端未修改阀值直接关闭
            if (!ChangeThreshold())
            {
                // No change: close without cloning and without raising ThresholdChanged.
                Close();
                return;
            }

            //6.校验报警阀值
            if (VerifyThreshold())
            {
                //触发外部函数方法执行
                if (ThresholdChanged != null) ThresholdChanged(NewParameters);
                // The event runs synchronously before the dialog closes. If verification fails,
                // the dialog stays open after the error message so the user can correct the input.
                Close();
            }
        }

        /// <summary>
        /// 报警阀限按键事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">按键</param>
        private void ThresholdValueKeyPress(object sender, KeyPressEventArgs e)
        {
            // Every value box has this handler attached in InitializeComponent, so the sender is a
            // TextBox.
            TextBox tBox = sender as TextBox;

            // Digits and backspace (8) pass straight through. Any other key is blocked unless the
            // switch below allows it again.
            if ((e.KeyChar < '0' | e.KeyChar > '9') & e.KeyChar != 8)
            {
                e.Handled = true;
                switch (e.KeyChar)
                {
                    case '-':
                        // A minus is allowed at the caret start when there is no leading minus
                        // yet. For example, "12" with the caret at 0 becomes "-12".
                        if (tBox.SelectionStart == 0 & !tBox.Text.StartsWith("-"))
                        {
                            e.Handled = false;
                        }
                        // Also allowed when all the text is selected, because the minus then
                        // replaces it.
                        if (tBox.SelectionLength == tBox.Text.Length)
                        {
                            e.Handled = false;
                        }
                        break;
                    case '.':
                        // A dot is allowed only after something other than a lone minus, and only
                        // once. "12" accepts it, while "-" and "1.5" do not.
                        if (tBox.Text != "" & tBox.Text != "-" & !tBox.Text.Contains(@"."))
                        {
                            e.Handled = false;
                        }
                        break;
                }
            }
            else
            {
                //不能以0开头
                switch (e.KeyChar)
                {
                    case '0':
                        // Blocks a second zero after "0" or "-0", so "00" and "-00" cannot be
                        // typed, while "10" is unaffected.
                        if (tBox.Text == "0" | tBox.Text == "-0")
                        {
                            e.Handled = true;
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never created, so in practice only base.Dispose does any work here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form disposal also disposes the child controls added in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体组件
        /// </summary>
        private void InitializeComponent()
        {
            tabCThreshold = new TabControl();
            tabpS2 = new TabPage();
            lbSHumiL1Unit = new Label();
            lbSHumiH1Unit = new Label();
            lbSTempL2Unit = new Label();
            lbSTempL1Unit = new Label();
            lbSTempH1Unit = new Label();
            lbSTempH2Unit = new Label();
            lbSTempH3Unit = new Label();
            tbSHumiL1Value = new TextBox();
            lbSHumiL1Text = new Label();
            tbSHumiH1Value = new TextBox();
            lbSHumiH1Text = new Label();
            tbSTempL2Value = new TextBox();
            lbSTempL2Text = new Label();
            tbSTempL1Value = new TextBox();
            lbSTempL1Text = new Label();
            tbSTempH1Value = new TextBox();
            lbSTempH1Text = new Label();
            tbSTempH2Value = new TextBox();
            lbSTempH2Text = new Label();
            tbSTempH3Value = new TextBox();
            lbSTempH3Text = new Label();
            tabpM2 = new TabPage();
            tlpMControls = new TableLayoutPanel();
            pnlMTemp = new Panel();
            lbT6Unit = new Label();
            lbT5Unit = new Label();
            lbT4Unit = new Label();
            lbT3Unit = new Label();
            lbT2Unit = new Label();
            lbT1Unit = new Label();
            tbT6Value = new TextBox();
            tbT5Value = new TextBox();
            tbT4Value = new TextBox();
            tbT3Value = new TextBox();
            tbT2Value = new TextBox();
            tbT1Value = new TextBox();
            lbT6Text = new Label();
            lbT5Text = new Label();
            lbT4Text = new Label();
            lbT3Text = new Label();
            lbT2Text = new Label();
            lbT1Text = new Label();
            pnlMHumi = new Panel();
            lbH6Unit = new Label();
            lbH5Unit = new Label();
            lbH4Unit = new Label();
            lbH3Unit = new Label();
            lbH2Unit = new Label();
            lbH1Unit = new Label();
            tbH6Value = new TextBox();
            tbH5Value = new TextBox();
            tbH4Value = new TextBox();
            tbH3Value = new TextBox();
            tbH2Value = new TextBox();
            tbH1Value = new TextBox();
            lbH6Text = new Label();
            lbH5Text = new Label();
            lbH4Text = new Label();
            lbH3Text = new Label();
            lbH2Text = new Label();
            lbH1Text = new Label();
            btnModify = new Button();
            tabCThreshold.SuspendLayout();
            tabpS2.SuspendLayout();
            tabpM2.SuspendLayout();
            tlpMControls.SuspendLayout();
            pnlMTemp.SuspendLayout();
            pnlMHumi.SuspendLayout();
            this.SuspendLayout();
            //
            // tabCThreshold
            //
            tabCThreshold.Controls.Add(tabpS2);
            tabCThreshold.Controls.Add(tabpM2);
            tabCThreshold.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tabCThreshold.Location = new Point(0, 0);
            tabCThreshold.Margin = new Padding(0);
            tabCThreshold.Name = "tabCThreshold";
            tabCThreshold.SelectedIndex = 0;
            tabCThreshold.Size = new Size(334, 348);
            tabCThreshold.TabIndex = 0;
            //
            // tabpS2
            //
            tabpS2.Controls.Add(lbSHumiL1Unit);
            tabpS2.Controls.Add(lbSHumiH1Unit);
            tabpS2.Controls.Add(lbSTempL2Unit);
            tabpS2.Controls.Add(lbSTempL1Unit);
            tabpS2.Controls.Add(lbSTempH1Unit);
            tabpS2.Controls.Add(lbSTempH2Unit);
            tabpS2.Controls.Add(lbSTempH3Unit);
            tabpS2.Controls.Add(tbSHumiL1Value);
            tabpS2.Controls.Add(lbSHumiL1Text);
            tabpS2.Controls.Add(tbSHumiH1Value);
            tabpS2.Controls.Add(lbSHumiH1Text);
            tabpS2.Controls.Add(tbSTempL2Value);
            tabpS2.Controls.Add(lbSTempL2Text);
            tabpS2.Controls.Add(tbSTempL1Value);
            tabpS2.Controls.Add(lbSTempL1Text);
            tabpS2.Controls.Add(tbSTempH1Value);
            tabpS2.Controls.Add(lbSTempH1Text);
            tabpS2.Controls.Add(tbSTempH2Value);
            tabpS2.Controls.Add(lbSTempH2Text);
            tabpS2.Controls.Add(tbSTempH3Value);
            tabpS2.Controls.Add(lbSTempH3Text);
            tabpS2.Location = new Point(4, 24);
            tabpS2.Name = "tabpS2";
            tabpS2.Padding = new Padding(3);
            tabpS2.Size = new Size(326, 320);
            tabpS2.TabIndex = 0;
            tabpS2.Text = "tabPage1";
            tabpS2.UseVisualStyleBackColor = true;
            //
            // lbSHumiL1Unit
            //
            lbSHumiL1Unit.AutoSize = true;
            lbSHumiL1Unit.Location = new Point(255, 285);
            lbSHumiL1Unit.Name = "lbSHumiL1Unit";
            lbSHumiL1Unit.Size = new Size(36, 15);
            lbSHumiL1Unit.TabIndex = 20;
            lbSHumiL1Unit.Text = "%RH";
            //
            // lbSHumiH1Unit
            //
            lbSHumiH1Unit.AutoSize = true;
            lbSHumiH1Unit.Location = new Point(255, 245);
            lbSHumiH1Unit.Name = "lbSHumiH1Unit";
            lbSHumiH1Unit.Size = new Size(36, 15);
            lbSHumiH1Unit.TabIndex = 19;
            lbSHumiH1Unit.Text = "%RH";
            //
            // lbSTempL2Unit
            //
            lbSTempL2Unit.AutoSize = true;
            lbSTempL2Unit.Location = new Point(255, 193);
            lbSTempL2Unit.Name = "lbSTempL2Unit";
            lbSTempL2Unit.Size = new Size(21, 15);
            lbSTempL2Unit.TabIndex = 18;
            lbSTempL2Unit.Text = "°C";
            //
            // lbSTempL1Unit
            //
            lbSTempL1Unit.AutoSize = true;
            lbSTempL1Unit.Location = new Point(255, 155);
            lbSTempL1Unit.Name = "lbSTempL1Unit";
            lbSTempL1Unit.Size = new Size(21, 15);
            lbSTempL1Unit.TabIndex = 17;
            lbSTempL1Unit.Text = "°C";
            //
            // lbSTempH1Unit
            //
            lbSTempH1Unit.AutoSize = true;
            lbSTempH1Unit.Location = new Point(255, 103);
            lbSTempH1Unit.Name = "lbSTempH1Unit";
            lbSTempH1Unit.Size = new Size(21, 15);
            lbSTempH1Unit.TabIndex = 16;
            lbSTempH1Unit.Text = "°C";
            //
            // lbSTempH2Unit
            //
            lbSTempH2Unit.AutoSize = true;
            lbSTempH2Unit.Location = new Point(255, 66);
            lbSTempH2Unit.Name = "lbSTempH2Unit";
            lbSTempH2Unit.Size = new Size(21, 15);
            lbSTempH2Unit.TabIndex = 15;
            lbSTempH2Unit.Text = "°C";
            //
            // lbSTempH3Unit
            //
            lbSTempH3Unit.AutoSize = true;
            lbSTempH3Unit.Location = new Point(255, 25);
            lbSTempH3Unit.Name = "lbSTempH3Unit";
            lbSTempH3Unit.Size = new Size(21, 15);
            lbSTempH3Unit.TabIndex = 14;
            lbSTempH3Unit.Text = "°C";
            //
            // tbSHumiL1Value
            //
            tbSHumiL1Value.Location = new Point(140, 282);
            tbSHumiL1Value.Name = "tbSHumiL1Value";
            tbSHumiL1Value.Size = new Size(111, 21);
            tbSHumiL1Value.TabIndex = 13;
            tbSHumiL1Value.Tag = "7";
            tbSHumiL1Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbSHumiL1Text
            //
            lbSHumiL1Text.AutoSize = true;
            lbSHumiL1Text.Location = new Point(27, 285);
            lbSHumiL1Text.Name = "lbSHumiL1Text";
            lbSHumiL1Text.Size = new Size(65, 15);
            lbSHumiL1Text.TabIndex = 12;
            lbSHumiL1Text.Text = "L1(湿度)：";
            //
            // tbSHumiH1Value
            //
            tbSHumiH1Value.Location = new Point(140, 242);
            tbSHumiH1Value.Name = "tbSHumiH1Value";
            tbSHumiH1Value.Size = new Size(111, 21);
            tbSHumiH1Value.TabIndex = 11;
            tbSHumiH1Value.Tag = "6";
            tbSHumiH1Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbSHumiH1Text
            //
            lbSHumiH1Text.AutoSize = true;
            lbSHumiH1Text.Location = new Point(27, 245);
            lbSHumiH1Text.Name = "lbSHumiH1Text";
            lbSHumiH1Text.Size = new Size(67, 15);
            lbSHumiH1Text.TabIndex = 10;
            lbSHumiH1Text.Text = "H1(湿度)：";
            //
            // tbSTempL2Value
            //
            tbSTempL2Value.Location = new Point(140, 190);
            tbSTempL2Value.Name = "tbSTempL2Value";
            tbSTempL2Value.Size = new Size(111, 21);
            tbSTempL2Value.TabIndex = 9;
            tbSTempL2Value.Tag = "5";
            tbSTempL2Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbSTempL2Text
            //
            lbSTempL2Text.AutoSize = true;
            lbSTempL2Text.Location = new Point(27, 193);
            lbSTempL2Text.Name = "lbSTempL2Text";
            lbSTempL2Text.Size = new Size(65, 15);
            lbSTempL2Text.TabIndex = 8;
            lbSTempL2Text.Text = "L2(温度)：";
            //
            // tbSTempL1Value
            //
            tbSTempL1Value.Location = new Point(140, 152);
            tbSTempL1Value.Name = "tbSTempL1Value";
            tbSTempL1Value.Size = new Size(111, 21);
            tbSTempL1Value.TabIndex = 7;
            tbSTempL1Value.Tag = "4";
            tbSTempL1Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbSTempL1Text
            //
            lbSTempL1Text.AutoSize = true;
            lbSTempL1Text.Location = new Point(27, 155);
            lbSTempL1Text.Name = "lbSTempL1Text";
            lbSTempL1Text.Size = new Size(65, 15);
            lbSTempL1Text.TabIndex = 6;
            lbSTempL1Text.Text = "L1(温度)：";
            //
            // tbSTempH1Value
            //
            tbSTempH1Value.Location = new Point(140, 100);
            tbSTempH1Value.Name = "tbSTempH1Value";
            tbSTempH1Value.Size = new Size(111, 21);
            tbSTempH1Value.TabIndex = 5;
            tbSTempH1Value.Tag = "3";
            tbSTempH1Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbSTempH1Text
            //
            lbSTempH1Text.AutoSize = true;
            lbSTempH1Text.Location = new Point(27, 103);
            lbSTempH1Text.Name = "lbSTempH1Text";
            lbSTempH1Text.Size = new Size(67, 15);
            lbSTempH1Text.TabIndex = 4;
            lbSTempH1Text.Text = "H1(温度)：";
            //
            // tbSTempH2Value
            //
            tbSTempH2Value.Location = new Point(140, 63);
            tbSTempH2Value.Name = "tbSTempH2Value";
            tbSTempH2Value.Size = new Size(111, 21);
            tbSTempH2Value.TabIndex = 3;
            tbSTempH2Value.Tag = "2";
            tbSTempH2Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbSTempH2Text
            //
            lbSTempH2Text.AutoSize = true;
            lbSTempH2Text.Location = new Point(27, 66);
            lbSTempH2Text.Name = "lbSTempH2Text";
            lbSTempH2Text.Size = new Size(67, 15);
            lbSTempH2Text.TabIndex = 2;
            lbSTempH2Text.Text = "H2(温度)：";
            //
            // tbSTempH3Value
            //
            tbSTempH3Value.Location = new Point(140, 22);
            tbSTempH3Value.Name = "tbSTempH3Value";
            tbSTempH3Value.Size = new Size(111, 21);
            tbSTempH3Value.TabIndex = 1;
            tbSTempH3Value.Tag = "1";
            tbSTempH3Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbSTempH3Text
            //
            lbSTempH3Text.AutoSize = true;
            lbSTempH3Text.Location = new Point(27, 25);
            lbSTempH3Text.Name = "lbSTempH3Text";
            lbSTempH3Text.Size = new Size(67, 15);
            lbSTempH3Text.TabIndex = 0;
            lbSTempH3Text.Text = "H3(温度)：";
            //
            // tabpM2
            //
            tabpM2.Controls.Add(tlpMControls);
            tabpM2.Location = new Point(4, 24);
            tabpM2.Margin = new Padding(0);
            tabpM2.Name = "tabpM2";
            tabpM2.Size = new Size(326, 320);
            tabpM2.TabIndex = 1;
            tabpM2.Text = "tabPage2";
            tabpM2.UseVisualStyleBackColor = true;
            //
            // tlpMControls
            //
            tlpMControls.ColumnCount = 2;
            tlpMControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMControls.Controls.Add(pnlMTemp, 0, 0);
            tlpMControls.Controls.Add(pnlMHumi, 1, 0);
            tlpMControls.Dock = DockStyle.Fill;
            tlpMControls.Location = new Point(0, 0);
            tlpMControls.Margin = new Padding(0);
            tlpMControls.Name = "tlpMControls";
            tlpMControls.RowCount = 1;
            tlpMControls.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMControls.Size = new Size(326, 320);
            tlpMControls.TabIndex = 0;
            //
            // pnlMTemp
            //
            pnlMTemp.Controls.Add(lbT6Unit);
            pnlMTemp.Controls.Add(lbT5Unit);
            pnlMTemp.Controls.Add(lbT4Unit);
            pnlMTemp.Controls.Add(lbT3Unit);
            pnlMTemp.Controls.Add(lbT2Unit);
            pnlMTemp.Controls.Add(lbT1Unit);
            pnlMTemp.Controls.Add(tbT6Value);
            pnlMTemp.Controls.Add(tbT5Value);
            pnlMTemp.Controls.Add(tbT4Value);
            pnlMTemp.Controls.Add(tbT3Value);
            pnlMTemp.Controls.Add(tbT2Value);
            pnlMTemp.Controls.Add(tbT1Value);
            pnlMTemp.Controls.Add(lbT6Text);
            pnlMTemp.Controls.Add(lbT5Text);
            pnlMTemp.Controls.Add(lbT4Text);
            pnlMTemp.Controls.Add(lbT3Text);
            pnlMTemp.Controls.Add(lbT2Text);
            pnlMTemp.Controls.Add(lbT1Text);
            pnlMTemp.Dock = DockStyle.Fill;
            pnlMTemp.Location = new Point(0, 0);
            pnlMTemp.Margin = new Padding(0);
            pnlMTemp.Name = "pnlMTemp";
            pnlMTemp.Size = new Size(163, 320);
            pnlMTemp.TabIndex = 0;
            //
            // lbT6Unit
            //
            lbT6Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbT6Unit.AutoSize = true;
            lbT6Unit.Location = new Point(126, 285);
            lbT6Unit.Name = "lbT6Unit";
            lbT6Unit.Size = new Size(21, 15);
            lbT6Unit.TabIndex = 28;
            lbT6Unit.Text = "°C";
            //
            // lbT5Unit
            //
            lbT5Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbT5Unit.AutoSize = true;
            lbT5Unit.Location = new Point(126, 233);
            lbT5Unit.Name = "lbT5Unit";
            lbT5Unit.Size = new Size(21, 15);
            lbT5Unit.TabIndex = 27;
            lbT5Unit.Text = "°C";
            //
            // lbT4Unit
            //
            lbT4Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbT4Unit.AutoSize = true;
            lbT4Unit.Location = new Point(126, 181);
            lbT4Unit.Name = "lbT4Unit";
            lbT4Unit.Size = new Size(21, 15);
            lbT4Unit.TabIndex = 26;
            lbT4Unit.Text = "°C";
            //
            // lbT3Unit
            //
            lbT3Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbT3Unit.AutoSize = true;
            lbT3Unit.Location = new Point(126, 129);
            lbT3Unit.Name = "lbT3Unit";
            lbT3Unit.Size = new Size(21, 15);
            lbT3Unit.TabIndex = 25;
            lbT3Unit.Text = "°C";
            //
            // lbT2Unit
            //
            lbT2Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbT2Unit.AutoSize = true;
            lbT2Unit.Location = new Point(126, 77);
            lbT2Unit.Name = "lbT2Unit";
            lbT2Unit.Size = new Size(21, 15);
            lbT2Unit.TabIndex = 24;
            lbT2Unit.Text = "°C";
            //
            // lbT1Unit
            //
            lbT1Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbT1Unit.AutoSize = true;
            lbT1Unit.Location = new Point(126, 25);
            lbT1Unit.Name = "lbT1Unit";
            lbT1Unit.Size = new Size(21, 15);
            lbT1Unit.TabIndex = 23;
            lbT1Unit.Text = "°C";
            //
            // tbT6Value
            //
            tbT6Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbT6Value.Location = new Point(49, 282);
            tbT6Value.Name = "tbT6Value";
            tbT6Value.Size = new Size(73, 21);
            tbT6Value.TabIndex = 22;
            tbT6Value.Tag = "6";
            tbT6Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbT5Value
            //
            tbT5Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbT5Value.Location = new Point(49, 230);
            tbT5Value.Name = "tbT5Value";
            tbT5Value.Size = new Size(73, 21);
            tbT5Value.TabIndex = 21;
            tbT5Value.Tag = "5";
            tbT5Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbT4Value
            //
            tbT4Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbT4Value.Location = new Point(49, 178);
            tbT4Value.Name = "tbT4Value";
            tbT4Value.Size = new Size(73, 21);
            tbT4Value.TabIndex = 20;
            tbT4Value.Tag = "4";
            tbT4Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbT3Value
            //
            tbT3Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbT3Value.Location = new Point(49, 126);
            tbT3Value.Name = "tbT3Value";
            tbT3Value.Size = new Size(73, 21);
            tbT3Value.TabIndex = 19;
            tbT3Value.Tag = "3";
            tbT3Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbT2Value
            //
            tbT2Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbT2Value.Location = new Point(49, 74);
            tbT2Value.Name = "tbT2Value";
            tbT2Value.Size = new Size(73, 21);
            tbT2Value.TabIndex = 18;
            tbT2Value.Tag = "2";
            tbT2Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbT1Value
            //
            tbT1Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbT1Value.Location = new Point(49, 22);
            tbT1Value.Name = "tbT1Value";
            tbT1Value.Size = new Size(73, 21);
            tbT1Value.TabIndex = 17;
            tbT1Value.Tag = "1";
            tbT1Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbT6Text
            //
            lbT6Text.AutoSize = true;
            lbT6Text.Location = new Point(8, 284);
            lbT6Text.Name = "lbT6Text";
            lbT6Text.Size = new Size(33, 15);
            lbT6Text.TabIndex = 16;
            lbT6Text.Text = "T6：";
            //
            // lbT5Text
            //
            lbT5Text.AutoSize = true;
            lbT5Text.Location = new Point(8, 232);
            lbT5Text.Name = "lbT5Text";
            lbT5Text.Size = new Size(33, 15);
            lbT5Text.TabIndex = 15;
            lbT5Text.Text = "T5：";
            //
            // lbT4Text
            //
            lbT4Text.AutoSize = true;
            lbT4Text.Location = new Point(8, 180);
            lbT4Text.Name = "lbT4Text";
            lbT4Text.Size = new Size(33, 15);
            lbT4Text.TabIndex = 14;
            lbT4Text.Text = "T4：";
            //
            // lbT3Text
            //
            lbT3Text.AutoSize = true;
            lbT3Text.Location = new Point(8, 128);
            lbT3Text.Name = "lbT3Text";
            lbT3Text.Size = new Size(33, 15);
            lbT3Text.TabIndex = 13;
            lbT3Text.Text = "T3：";
            //
            // lbT2Text
            //
            lbT2Text.AutoSize = true;
            lbT2Text.Location = new Point(8, 76);
            lbT2Text.Name = "lbT2Text";
            lbT2Text.Size = new Size(33, 15);
            lbT2Text.TabIndex = 12;
            lbT2Text.Text = "T2：";
            //
            // lbT1Text
            //
            lbT1Text.AutoSize = true;
            lbT1Text.Location = new Point(8, 24);
            lbT1Text.Name = "lbT1Text";
            lbT1Text.Size = new Size(33, 15);
            lbT1Text.TabIndex = 11;
            lbT1Text.Text = "T1：";
            //
            // pnlMHumi
            //
            pnlMHumi.Controls.Add(lbH6Unit);
            pnlMHumi.Controls.Add(lbH5Unit);
            pnlMHumi.Controls.Add(lbH4Unit);
            pnlMHumi.Controls.Add(lbH3Unit);
            pnlMHumi.Controls.Add(lbH2Unit);
            pnlMHumi.Controls.Add(lbH1Unit);
            pnlMHumi.Controls.Add(tbH6Value);
            pnlMHumi.Controls.Add(tbH5Value);
            pnlMHumi.Controls.Add(tbH4Value);
            pnlMHumi.Controls.Add(tbH3Value);
            pnlMHumi.Controls.Add(tbH2Value);
            pnlMHumi.Controls.Add(tbH1Value);
            pnlMHumi.Controls.Add(lbH6Text);
            pnlMHumi.Controls.Add(lbH5Text);
            pnlMHumi.Controls.Add(lbH4Text);
            pnlMHumi.Controls.Add(lbH3Text);
            pnlMHumi.Controls.Add(lbH2Text);
            pnlMHumi.Controls.Add(lbH1Text);
            pnlMHumi.Dock = DockStyle.Fill;
            pnlMHumi.Location = new Point(163, 0);
            pnlMHumi.Margin = new Padding(0);
            pnlMHumi.Name = "pnlMHumi";
            pnlMHumi.Size = new Size(163, 320);
            pnlMHumi.TabIndex = 1;
            //
            // lbH6Unit
            //
            lbH6Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbH6Unit.AutoSize = true;
            lbH6Unit.Location = new Point(115, 285);
            lbH6Unit.Name = "lbH6Unit";
            lbH6Unit.Size = new Size(36, 15);
            lbH6Unit.TabIndex = 46;
            lbH6Unit.Text = "%RH";
            //
            // lbH5Unit
            //
            lbH5Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbH5Unit.AutoSize = true;
            lbH5Unit.Location = new Point(115, 233);
            lbH5Unit.Name = "lbH5Unit";
            lbH5Unit.Size = new Size(36, 15);
            lbH5Unit.TabIndex = 45;
            lbH5Unit.Text = "%RH";
            //
            // lbH4Unit
            //
            lbH4Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbH4Unit.AutoSize = true;
            lbH4Unit.Location = new Point(115, 181);
            lbH4Unit.Name = "lbH4Unit";
            lbH4Unit.Size = new Size(36, 15);
            lbH4Unit.TabIndex = 44;
            lbH4Unit.Text = "%RH";
            //
            // lbH3Unit
            //
            lbH3Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbH3Unit.AutoSize = true;
            lbH3Unit.Location = new Point(115, 129);
            lbH3Unit.Name = "lbH3Unit";
            lbH3Unit.Size = new Size(36, 15);
            lbH3Unit.TabIndex = 43;
            lbH3Unit.Text = "%RH";
            //
            // lbH2Unit
            //
            lbH2Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbH2Unit.AutoSize = true;
            lbH2Unit.Location = new Point(115, 77);
            lbH2Unit.Name = "lbH2Unit";
            lbH2Unit.Size = new Size(36, 15);
            lbH2Unit.TabIndex = 42;
            lbH2Unit.Text = "%RH";
            //
            // lbH1Unit
            //
            lbH1Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbH1Unit.AutoSize = true;
            lbH1Unit.Location = new Point(115, 25);
            lbH1Unit.Name = "lbH1Unit";
            lbH1Unit.Size = new Size(36, 15);
            lbH1Unit.TabIndex = 41;
            lbH1Unit.Text = "%RH";
            //
            // tbH6Value
            //
            tbH6Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbH6Value.Location = new Point(47, 282);
            tbH6Value.Name = "tbH6Value";
            tbH6Value.Size = new Size(64, 21);
            tbH6Value.TabIndex = 40;
            tbH6Value.Tag = "6";
            tbH6Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbH5Value
            //
            tbH5Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbH5Value.Location = new Point(47, 230);
            tbH5Value.Name = "tbH5Value";
            tbH5Value.Size = new Size(64, 21);
            tbH5Value.TabIndex = 39;
            tbH5Value.Tag = "5";
            tbH5Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbH4Value
            //
            tbH4Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbH4Value.Location = new Point(47, 178);
            tbH4Value.Name = "tbH4Value";
            tbH4Value.Size = new Size(64, 21);
            tbH4Value.TabIndex = 38;
            tbH4Value.Tag = "4";
            tbH4Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbH3Value
            //
            tbH3Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbH3Value.Location = new Point(47, 126);
            tbH3Value.Name = "tbH3Value";
            tbH3Value.Size = new Size(64, 21);
            tbH3Value.TabIndex = 37;
            tbH3Value.Tag = "3";
            tbH3Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbH2Value
            //
            tbH2Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbH2Value.Location = new Point(47, 74);
            tbH2Value.Name = "tbH2Value";
            tbH2Value.Size = new Size(64, 21);
            tbH2Value.TabIndex = 36;
            tbH2Value.Tag = "2";
            tbH2Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // tbH1Value
            //
            tbH1Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbH1Value.Location = new Point(47, 22);
            tbH1Value.Name = "tbH1Value";
            tbH1Value.Size = new Size(64, 21);
            tbH1Value.TabIndex = 35;
            tbH1Value.Tag = "1";
            tbH1Value.KeyPress += new KeyPressEventHandler(ThresholdValueKeyPress);
            //
            // lbH6Text
            //
            lbH6Text.AutoSize = true;
            lbH6Text.Location = new Point(6, 284);
            lbH6Text.Name = "lbH6Text";
            lbH6Text.Size = new Size(35, 15);
            lbH6Text.TabIndex = 34;
            lbH6Text.Text = "H6：";
            //
            // lbH5Text
            //
            lbH5Text.AutoSize = true;
            lbH5Text.Location = new Point(6, 232);
            lbH5Text.Name = "lbH5Text";
            lbH5Text.Size = new Size(35, 15);
            lbH5Text.TabIndex = 33;
            lbH5Text.Text = "H5：";
            //
            // lbH4Text
            //
            lbH4Text.AutoSize = true;
            lbH4Text.Location = new Point(6, 180);
            lbH4Text.Name = "lbH4Text";
            lbH4Text.Size = new Size(35, 15);
            lbH4Text.TabIndex = 32;
            lbH4Text.Text = "H4：";
            //
            // lbH3Text
            //
            lbH3Text.AutoSize = true;
            lbH3Text.Location = new Point(6, 128);
            lbH3Text.Name = "lbH3Text";
            lbH3Text.Size = new Size(35, 15);
            lbH3Text.TabIndex = 31;
            lbH3Text.Text = "H3：";
            //
            // lbH2Text
            //
            lbH2Text.AutoSize = true;
            lbH2Text.Location = new Point(6, 76);
            lbH2Text.Name = "lbH2Text";
            lbH2Text.Size = new Size(35, 15);
            lbH2Text.TabIndex = 30;
            lbH2Text.Text = "H2：";
            //
            // lbH1Text
            //
            lbH1Text.AutoSize = true;
            lbH1Text.Location = new Point(6, 24);
            lbH1Text.Name = "lbH1Text";
            lbH1Text.Size = new Size(35, 15);
            lbH1Text.TabIndex = 29;
            lbH1Text.Text = "H1：";
            //
            // btnModify
            //
            btnModify.Location = new Point(107, 350);
            btnModify.Name = "btnModify";
            btnModify.Size = new Size(111, 33);
            btnModify.TabIndex = 1;
            btnModify.Text = "Modify";
            btnModify.UseVisualStyleBackColor = true;
            btnModify.Click += new EventHandler(btnModify_Click);
            //
            // ModifyThreshold
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(334, 394);
            this.Controls.Add(btnModify);
            this.Controls.Add(tabCThreshold);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyThreshold";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(ModifyThreshold_Load);
            tabCThreshold.ResumeLayout(false);
            tabpS2.ResumeLayout(false);
            tabpS2.PerformLayout();
            tabpM2.ResumeLayout(false);
            tlpMControls.ResumeLayout(false);
            pnlMTemp.ResumeLayout(false);
            pnlMTemp.PerformLayout();
            pnlMHumi.ResumeLayout(false);
            pnlMHumi.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
