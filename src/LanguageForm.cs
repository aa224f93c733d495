/*
 * Lets the user pick the agent language, saves the choice to the server, and hides the agent's
 * forms when the language changes. Display refreshes this form's text and images, fills the
 * drop-down and shows the form. Confirming posts a SetUser request and, on success, updates
 * LanguageManager.language_code and rebuilds the menu. m_language_code remembers the language this
 * form last applied, and ApplyLanguages and the confirm handler both compare against it.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;
using System.Text;

namespace TimeKeeper.Agent
{
    public partial class LanguageForm : Form, IControls
    {
        private AgentContext m_agentContext = null;
        /// <summary>
        /// Language code last applied to this form's caption and button images; it starts empty so
        /// the first Display always applies them.
        /// </summary>
        private string m_language_code = "";

        public LanguageForm(AgentContext agentContext)
        {
            m_agentContext = agentContext;
            InitializeComponent();
        }

        private void LanguageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user and task-manager closes become a hide, which keeps the instance for reuse;
            // other reasons such as application exit let the form close normally.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        public void Display()
        {
            try
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("LanguageForm Display");

                ApplyLanguages();

                // Korean is index 0 and English index 1 in insertion order; if the current code
                // matches neither, Korean stays selected.
                int selIdx = 0;
                Dictionary<string, string> items = new Dictionary<string, string>();
                if (MakeLanguageList(items, "한국어", LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.Korean)))
                {
                    selIdx = 0;
                }

                if (MakeLanguageList(items, "English", LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.English)))
                {
                    selIdx = 1;
                }

                // Binding a dictionary makes each item a KeyValuePair shown by its name and
                // carrying its code as the value; the confirm handler casts SelectedItem back to
                // that type.
                dd_language.DataSource = new BindingSource(items, null);
                dd_language.DisplayMember = "Key";
                dd_language.ValueMember = "Value";

                if (dd_language.Items.Count > 0)
                {
                    dd_language.SelectedIndex = selIdx;
                }

                CenterToScreen();
                this.Show();
            }
            catch (Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
            }
        }

        private void bt_confirm_Click(object sender, EventArgs e)
        {
            try
            {
                if (dd_language.SelectedItem == null)
                {
                    return;
                }
                string sel_code = ((KeyValuePair<string, string>)dd_language.SelectedItem).Value;
                if (string.IsNullOrEmpty(sel_code))
                {
                    return;
                }

                // Posts cmd=SetUser with the logged-in user number and the chosen code to the
                // configured url plus /Handler.
                var dict = new Dictionary<string, object>()
                {
                    {"url", ConfigurationManager.AppSettings["url"] + "/Handler" }
                };
                var sb = new StringBuilder();
                sb.Append("cmd=SetUser");
                sb.Append("&user_no=" + GlobalParam.GetInstance().userInfo.user_no);
                sb.Append("&language_code_agent=" + sel_code);
                dict["postData"] = sb.ToString();

                var response = CommonHelper.RequestWebPage(dict);
                // An empty reply is treated as no connection and switches the agent to offline
                // mode; a nonzero code in the JSON reply does the same after tracing the code.
                if (string.IsNullOrEmpty(response))
                {
                    GlobalParam.GetInstance().agentContext.SetOfflineMode();
                    return;
                }
                JObject json = JObject.Parse(response);
                if (json["code"].Value<int>() != 0)
                {
                    NLog.LogManager.GetCurrentClassLogger().Trace(string.Format("SetUser - error code : {0}", json["code"].Value<int>()));
                    m_agentContext.SetOfflineMode();
                    return;
                }

                LanguageManager.language_code = sel_code;
                m_agentContext.MakeMenu();

                // m_language_code still holds the language applied before this change, so equal
                // values mean only this dialog needs closing. Otherwise every open form
                // implementing IControls is hidden, this one included.
                if (m_language_code == LanguageManager.language_code)
                {
                    this.Hide();
                }
                else
                {
                    HideForm();
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private bool MakeLanguageList(Dictionary<string, string> language_list, string lanuage_name, string language_code)
        {
            language_list.Add(lanuage_name, language_code);
            // Adds the entry and reports whether it is the language currently active, which
            // Display uses to choose the selection.
            return LanguageManager.language_code == language_code;
        }

        private void ApplyLanguages()
        {
            try
            {
                // Skips the work when the caption and images already match the active language.
                if(m_language_code == LanguageManager.language_code)
                {
                    return;
                }

                m_language_code = LanguageManager.language_code;

                this.Text = LanguageManager.GetString("lanuageFrom_Text");

                bt_confirm.BackgroundImage = LanguageManager.GetImage("languageForm_Img_bt_ok");
                bt_cancel.BackgroundImage = LanguageManager.GetImage("languageForm_Img_bt_cancel");
            }
            catch (Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
            }
        }

        private void HideForm()
        {
            foreach (Form openform in Application.OpenForms)
            {
                if (openform is IControls)
                {
                    ((IControls)openform).HideForm();
                }
            }
        }

        void IControls.HideForm()
        {
            this.Hide();
        }
    }
}
