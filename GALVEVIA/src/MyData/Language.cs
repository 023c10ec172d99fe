/*
 * Holds the program's on-screen text in four languages and puts it onto Windows Forms. The static
 * Country value, English by default, is the one shared setting: the string properties switch on it
 * to return one phrase, and Apply uses it to pick rows from a private table. Init must run before
 * Apply, since it creates that table's columns and rows, and Apply's filter names the ClassName
 * column. Each row ties a form name, a country and a control name to the text and tooltip that
 * Apply copies onto that control. Changing Country alters what the properties return at once, but
 * a form already shown keeps its text until Apply runs on it again.
 */
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Linq;

namespace GALVEVIA.MyData
{
    /// <summary>
    /// Every member is static, so all callers share one Country value and one language table for
    /// the life of the process.
    /// </summary>
    internal class Language
    {
        #region " 컴포넌트 "

        /// <summary>
        /// These are the languages a row or a text property can be chosen for. Korea is declared
        /// first, so it has underlying value 0 and is what default(eCountry) gives; English, the
        /// starting value of Country, is 1.
        /// </summary>
        internal enum eCountry
        {
            Korea,
            English,
            China,
            Poland
        }

        #endregion

        #region " 속성 "

        /// <summary>
        /// Every text property and Apply read this each time they run, so a change takes effect on
        /// the next read. Init does not read it, so it may be set before or after Init.
        /// </summary>
        internal static eCountry Country { get; set; } = eCountry.English;

        #endregion

        #region " 변수 "

        /// <summary>
        /// 언어선언
        /// </summary>
        private static System.Data.DataTable mLanguageTable = new System.Data.DataTable();

        #endregion

        #region " 메소드 "

        #region " 폼 명은 정의한 폼별로 갯수 만큼제공한다 "
        /// <summary>
        /// 폼 명은 정의한 폼별로 갯수 만큼제공한다.
        /// </summary>
        internal static string ComuterRegiterString  
        {
            get
            {
                // Each text property works the same way: a switch on Country with cases for
                // English, China and Poland only. Korea has no case and falls to default, which
                // returns the English phrase; for example, with Country set to Korea this returns
                // "Register this computer.".
                switch (Country)
                {
                    case eCountry.English	: return "Register this computer.";  
                    case eCountry.China	    : return "注册这台电脑";  
                    case eCountry.Poland	: return "Zarejestruj ten komputer.";  
                     default : return "Register this computer.";
                }
            }
        }

        internal static string ComuterUnRegiterString
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Unregister this computer.";  
                    case eCountry.China	    : return "禁用此计算机";  
                    case eCountry.Poland	: return "Wyrejestruj ten komputer.";  
                     default : return "Unregister this computer.";
                }
            }
        }

        /// <summary>
        /// The English, Chinese and Polish phrases here are the same strings as the FrmMain lblHold
        /// rows that Init adds to the table.
        /// </summary>
        internal static string Hold
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Hold";  
                    case eCountry.China	    : return "保留";  
                    case eCountry.Poland	: return "wstrzymywanie";  
                     default : return "Hold";
                }
            }
        }

        /// <summary>
        /// The English and Chinese phrases are the Hold and Inspection phrases joined, with a space
        /// in English. They are written out here rather than built from those properties, so
        /// editing one of them does not change this one.
        /// </summary>
        internal static string HoldInspection
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Hold Inspection";  
                    case eCountry.China	    : return "保留检查";  
                    case eCountry.Poland	: return "wstrzymywanie Inspekcja";  
                     default : return "Hold Inspection";
                }
            }
        }

        internal static string HoldRelease
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Release of Hold";  
                    case eCountry.China 	: return "保留解除";  
                    case eCountry.Poland	: return "uwolnić się";  
                     default : return "Release of Hold";
                }
            }
        }

        internal static string HoldCount
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Hold Count";  
                    case eCountry.China 	: return "保留数量";  
                    case eCountry.Poland	: return "ilość wstrzymywanie";  
                     default : return "Hold Count";
                }
            }
        }

        /// <summary>
        /// The Chinese phrase equals the FrmMain lblWIndowText row for China; the Polish phrase
        /// differs from that row only in its first letter's case.
        /// </summary>
        internal static string Inspection
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Inspection";  
                    case eCountry.China 	: return "检查";  
                    case eCountry.Poland	: return "inspekcja";  
                     default : return "Inspection";
                }
            }
        }

        internal static string Logout
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Logout";  
                    case eCountry.China 	: return "退出";  
                    case eCountry.Poland	: return "wylogować";  
                     default : return "Logout";
                }
            }
        }

        internal static string LogoutWait
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Wait Logout";  
                    case eCountry.China 	: return "等待注销";  
                    case eCountry.Poland	: return "czekać wylogowanie";  
                     default : return "Wait Logout";
                }
            }
        }

        /// <summary>
        /// For English, China and Poland these are the same strings as the FrmLogin btnOK rows and
        /// the FrmMain lblLoginState rows in the table.
        /// </summary>
        internal static string Login
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "Login";  
                    case eCountry.China 	: return "登入";  
                    case eCountry.Poland	: return "Logowanie";  
                     default : return "Login";
                }
            }
        }

        internal static string UserRegister
        {
            get
            {
                switch (Country)
                {
                    case eCountry.English	: return "User Registration";  
                    case eCountry.China 	: return "用户注册";  
                    case eCountry.Poland	: return "Rejestracja Użytkownika";  
                    default : return "User Registration";
                }
            }
        }

        #endregion

        #region " 언어셋을 초기화 한다 "
        /// <summary>
        /// 언어셋을 초기화 한다.
        /// </summary>
        internal static void Init()
        {
            // Any exception in this block is swallowed by the empty catch, so a failure leaves the
            // table with whatever columns and rows were added up to that point, and the caller is
            // not told. A second call fails on the first Columns.Add with a duplicate column name
            // and lands in that catch before any row is added, so the table keeps one copy of each
            // row.
            try
            {
                // Column order matters: every Rows.Add below passes its values by position in this
                // order, ClassName, Country, Name, Text, Tooltip.
                mLanguageTable.Columns.Add("ClassName", typeof(string));
                // Country is stored as the enum type itself, which is what lets Apply cast the
                // cell straight back to eCountry.
                mLanguageTable.Columns.Add("Country", typeof(eCountry));
                // Name holds the Name of a control on the form; Apply searches the form's control
                // tree for it.
                mLanguageTable.Columns.Add("Name", typeof(string));
                // Apply copies Text onto the control even when it is empty, which clears the
                // control's caption.
                mLanguageTable.Columns.Add("Text", typeof(string));
                // An empty Tooltip makes Apply leave the control's tooltip as it was.
                mLanguageTable.Columns.Add("Tooltip", typeof(string));


                #region " 언어셋정의 "

                #region " FrmLogin "

                // The first value must equal the Name property of the form the row targets, since
                // that is what Apply filters on; rows for one form are grouped by country.
                mLanguageTable.Rows.Add("FrmLogin", eCountry.English, "label1", "User ID", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.English, "label3", "Work EQP", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.English, "btnOK", "Login", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.English, "btnCancel", "Cancel", string.Empty);

                // The Korea rows here carry the same English text as the English rows, so choosing
                // Korea shows English on this form. FrmMain, FrmSetKeyGroup and FrmSetReason
                // follow the same pattern.
                mLanguageTable.Rows.Add("FrmLogin", eCountry.Korea, "label1", "User ID", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.Korea, "label3", "Work EQP", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.Korea, "btnOK", "Login", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.Korea, "btnCancel", "Cancel", string.Empty);

                mLanguageTable.Rows.Add("FrmLogin", eCountry.Poland, "label1", "Użytkownika", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.Poland, "label3", "Ekwipunek", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.Poland, "btnOK", "Logowanie", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.Poland, "btnCancel", "Cofanie", string.Empty);

                mLanguageTable.Rows.Add("FrmLogin", eCountry.China, "label1", "用户名", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.China, "label3", "設備", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.China, "btnOK", "登入", string.Empty);
                mLanguageTable.Rows.Add("FrmLogin", eCountry.China, "btnCancel", "取消", string.Empty);



                #endregion

                #region " FrmHoldInspection "
                // FrmHoldInspection has a single translated control; its other controls keep
                // whatever text they already have when Apply runs.
                mLanguageTable.Rows.Add("FrmHoldInspection", eCountry.English, "label1", "Total Count", string.Empty);

                // This is the only Korea row with Korean text; on every other form the Korea rows
                // repeat the English strings.
                mLanguageTable.Rows.Add("FrmHoldInspection", eCountry.Korea, "label1", "수량", string.Empty);

                mLanguageTable.Rows.Add("FrmHoldInspection", eCountry.Poland, "label1", "ilość", string.Empty);

                mLanguageTable.Rows.Add("FrmHoldInspection", eCountry.China, "label1", "數量", string.Empty);
                #endregion

                #region " FrmMain "
                // Each country gets eight text rows and then six tooltip-only rows here, so with
                // Country set to China, Apply has 14 rows to process on FrmMain.
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "lblWIndowText", "Inspection", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "label1", "Inspection Information", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "label2", "Inspection Status", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "label3", "Communication Status", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "lblReasonTitle", "NG Reason", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "lblInputTitle", "Inmput :", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "lblHold", "Hold", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "lblLoginState", "Login", string.Empty);

                // These button rows have an empty Text, so Apply clears the caption of each button
                // it finds and, when the form has a ToolTip component, sets only the tooltip.
                // Example: btnExit with Country set to Poland ends with Text "" and the tooltip
                // "zamknięcie systemu".
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "btnInspectWindow", string.Empty, "Inspection WIndow");
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "btnRegUser", string.Empty, "User Register Window");
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "btnReviewSetting", string.Empty, "Review Setting Window");
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "btnRegReason", string.Empty, "Reason Register Window");
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "btnRegReasonByVision", string.Empty, "Reason by Vision Type Register Window");
                mLanguageTable.Rows.Add("FrmMain", eCountry.English, "btnExit", string.Empty, "Exit System");

                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "lblWIndowText", "Inspection", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "label1", "Inspection Information", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "label2", "Inspection Status", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "label3", "Communication Status", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "lblReasonTitle", "NG Reason", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "lblInputTitle", "Inmput :", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "lblHold", "Hold", string.Empty);
                 mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "lblLoginState", "Login", string.Empty);

                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "btnInspectWindow", string.Empty, "Inspection WIndow");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "btnRegUser", string.Empty, "User Register Window");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "btnReviewSetting", string.Empty, "Review Setting Window");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "btnRegReason", string.Empty, "Reason Register Window");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "btnRegReasonByVision", string.Empty, "Reason by Vision Type Register Window");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Korea, "btnExit", string.Empty, "Exit System");


                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "lblWIndowText", "Inspekcja", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "label1", "Informacje Inspekcja", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "label2", "Inspekcja Stan", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "label3", "Komunikacja Stan ", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "lblReasonTitle", "Przyczyny NG", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "lblInputTitle", "Pisywać :", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "lblHold", "wstrzymywanie", string.Empty);
                 mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "lblLoginState", "Logowanie", string.Empty);

                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "btnInspectWindow", string.Empty, "Ekran Inspekcja");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "btnRegUser", string.Empty, "Ekran Rejestracja Użytkownika");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "btnReviewSetting", string.Empty, "Ekran Preferencje");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "btnRegReason", string.Empty, "Uszkodzony Powód Rejestracja Ekran");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "btnRegReasonByVision", string.Empty, "Ekran Rejestracja przyczyn wad według typu widzenia");
                mLanguageTable.Rows.Add("FrmMain", eCountry.Poland, "btnExit", string.Empty, "zamknięcie systemu");

                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "lblWIndowText", "检查", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "label1", "检查信息", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "label2", "检验状况", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "label3", "通讯状态", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "lblReasonTitle", "不好的理由", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "lblInputTitle", "输入 :", string.Empty);
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "lblHold", "保留", string.Empty);
                 mLanguageTable.Rows.Add("FrmMain", eCountry.China, "lblLoginState", "登入", string.Empty);

                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "btnInspectWindow", string.Empty, "检查画面");
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "btnRegUser", string.Empty, "用户注册画面");
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "btnReviewSetting", string.Empty, "设置画面");
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "btnRegReason", string.Empty, "不良名登记画面");
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "btnRegReasonByVision", string.Empty, "按设备类型登记不良名称画面");
                mLanguageTable.Rows.Add("FrmMain", eCountry.China, "btnExit", string.Empty, "系统终了");
                #endregion

                #region " FrmSetKeyGroup "
                // lblWIndowText also appears under FrmMain and FrmSetReason. Rows are told apart
                // only by their ClassName value, so the same control name can carry different text
                // on each form.
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "lblWIndowText", "Shortcut Key Group Management", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "label3", "Group List", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "label4", "Shortcut keys", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "label15", "The 'ESC' key cannot be used.", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "label9", "Name", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "label2", "OK", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "label5", "NG", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "label6", "Reason Popup", string.Empty);
                // These buttons carry both columns: Apply sets the caption from Text and, if the
                // form has a ToolTip component, the tooltip from Tooltip.
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "btnSave", "Add", "Add Key Group");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "btnDelete", "Delete", "Delete Key Group");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "btnSelect", "Select", "Select Key Group and Close Window");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.English, "btnCancel", "Cancel", "Close Window");

                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "lblWIndowText", "Shortcut Key Group Management", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "label3", "Group List", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "label4", "Shortcut keys", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "label15", "The 'ESC' key cannot be used.", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "label9", "Name", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "label2", "OK", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "label5", "NG", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "label6", "Reason Popup", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "btnSave", "Add", "Add Key Group");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "btnDelete", "Delete", "Delete Key Group");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "btnSelect", "Select", "Select Key Group and Close Window");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Korea, "btnCancel", "Cancel", "Close Window");

                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "lblWIndowText", "Zarządzanie Skrót klawiaturowy grupa", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "label3", "lista grup", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "label4", "Skrót klawiaturowy", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "label15", "Nie można użyć klawisz 'ESC'", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "label9", "imię", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "label2", "OK", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "label5", "NG", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "label6", "Wybór przyczyny NG", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "btnSave", "Dodać", "Dodaj grupę kluczy");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "btnDelete", "Usuwać", "Usuwać grupę kluczy");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "btnSelect", "Wybierać", "Wybierać grupę kluczy zamykać okno");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.Poland, "btnCancel", "Anulować", "zamykać okno");

                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "lblWIndowText", "快捷键组管理", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "label3", "组列表", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "label4", "快捷键", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "label15", "不能使用“ESC”键.", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "label9", "名", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "label2", "OK", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "label5", "NG", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "label6", "不好的理由弹出", string.Empty);
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "btnSave", "加", "添加密钥组");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "btnDelete", "删除", "删除密钥组");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "btnSelect", "选择", "选择密钥组并关闭窗口");
                mLanguageTable.Rows.Add("FrmSetKeyGroup", eCountry.China, "btnCancel", "取消", "关闭窗口");
                #endregion

                #region " FrmSetReason "
                // FrmSetReason rows set text only; every Tooltip is empty, so any tooltips these
                // controls already have are left untouched.
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.English, "lblWIndowText", "NG Reason Registration", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.English, "label2", "Defect Type", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.English, "label4", "Reason", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.English, "btnAddReason", "Add", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.English, "btnDeleteReason", "Delete", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.English, "btnClose", "Close", string.Empty);

                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Korea, "lblWIndowText", "NG Reason Registration", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Korea, "label2", "Defect Type", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Korea, "label4", "Reason", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Korea, "btnAddReason", "Add", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Korea, "btnDeleteReason", "Delete", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Korea, "btnClose", "Close", string.Empty);

                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Poland, "lblWIndowText", "Rejestracja przyczyny NG", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Poland, "label2", "Typ wady", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Poland, "label4", "przyczyna", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Poland, "btnAddReason", "Dodać", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Poland, "btnDeleteReason", "wytarcie", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.Poland, "btnClose", "zamykać", string.Empty);

                mLanguageTable.Rows.Add("FrmSetReason", eCountry.China, "lblWIndowText", "不良原因註冊", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.China, "label2", "缺陷类型", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.China, "label4", "不良原因", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.China, "btnAddReason", "加", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.China, "btnDeleteReason", "删除", string.Empty);
                mLanguageTable.Rows.Add("FrmSetReason", eCountry.China, "btnClose", "出去", string.Empty);

                #endregion


                #endregion

            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        #region " 폼 화면에 언어셋을 적용한다 "
        /// <summary>
        /// 폼 화면에 언어셋을 적용한다.
        /// </summary>
        internal static void Apply(System.Windows.Forms.Form pForm)
        {
            // Only a hidden form in English is left as designed; every other case goes on to the
            // table. A visible form is processed even in English, so after Country is set back to
            // English, calling Apply on an open form writes the English rows onto it.
            if (!pForm.Visible)
            {
                if (Country == eCountry.English) return;
            }

            // The form must declare the designer's private instance field "components"; otherwise
            // GetField yields null and this line throws.
            var _components = pForm.GetType().GetField("components", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(pForm);
            // A form whose components was never created gives null here, and then no ToolTip is
            // used.
            var _toolTips = ((IContainer)_components)?.Components.OfType<System.Windows.Forms.ToolTip>();
            // Only the first ToolTip component found is used; controls linked to a second ToolTip
            // are not updated by this method.
            System.Windows.Forms.ToolTip _toolTip = null;
            // Checking Any() first guards First(), which would throw on an empty sequence. A form
            // that has components but no ToolTip leaves _toolTip null, and every tooltip is then
            // skipped.
            if (_toolTips != null && _toolTips.Any())
            {
                _toolTip = _toolTips.First();
            }


            // Single quotes in the form name are doubled so the DataTable filter expression stays
            // a valid string literal; a Name of O'Form becomes ClassName = 'O''Form'. Select
            // narrows the rows to this form, and the where clause keeps only the current Country,
            // whose cell is cast back from the stored enum value.
            var _textlist = from DataRow _r in mLanguageTable.Select("ClassName = '" + pForm.Name.Replace("'", "''") + "'")
                            where (Language.eCountry)(_r["Country"]) == Country
                            select _r;

            foreach (DataRow _row in _textlist)
            {
                // searchAllChildren is true, so controls nested in panels or group boxes are found
                // too. A name that matches no control gives an empty array, and the row is skipped
                // with no error.
                Control[] _found = pForm?.Controls.Find(_row["Name"].ToString(), true);
                if (_found != null && _found.Length > 0)
                {
                    // If several controls share the name, only the first match is changed. Text is
                    // assigned even when empty, which is how the tooltip-only rows leave a blank
                    // caption.
                    _found.First().Text = _row["Text"].ToString();

                    // This needs both a non-empty tooltip in the row and a ToolTip component on
                    // the form; an empty tooltip leaves any tooltip already set on the control in
                    // place.
                    if (_row["Tooltip"].ToString().Length > 0 && _toolTip != null)
                    {
                        // SetToolTip replaces the text this ToolTip shows for the control.
                        _toolTip.SetToolTip(_found.First(), _row["Tooltip"].ToString());
                    }
                }
            }
        }

        #endregion

        #endregion

    }
}
