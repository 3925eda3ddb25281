using System;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each Show handler here pairs with a Clear handler that passes null to SetStatus. The
        /// message is kept as Base64 and decoded again on every call.
        /// </summary>
        private void ShowFirstNotice(object sender, EventArgs e)
        {
            SetStatus(Support.StringHelper.DecodeBase64("QQBwAHAAbABpAGUAcwAgAHQAaABlACAAcwBlAGwAZQBjAHQAZQBkACAAYwBoAGEAbgBnAGUAcwAgAGEAYgBvAHYAZQAuAA=="));
        }

        private void ClearFirstNotice(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        private void ShowSecondNotice(object sender, EventArgs e)
        {
            SetStatus(Support.StringHelper.DecodeBase64("VABoAGkAcwAgAHcAaQBsAGwAIABhAGwAbABvAHcAIAB5AG8AdQAgAHQAbwAgAHUAcABkAGEAdABlACAAeQBvAHUAcgAgAGMAdQByAHIAZQBuAHQAIABiAG8AbwB0ACAAdABpAG0AZQBvAHUAdAAuAA=="));
        }

        private void ClearSecondNotice(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        private void RunRefresh(object sender, EventArgs e)
        {
            // Refresh sets no status text of its own and only reloads the OS options.
            LoadOsOptions();
        }

        private void ShowThirdNotice(object sender, EventArgs e)
        {
            SetStatus(Support.StringHelper.DecodeBase64("VABoAGkAcwAgAGkAcwAgAGEAIABjAHUAcgByAGUAbgB0ACAAbABpAHMAdAAgAG8AZgAgAGEAbABsACAAVgBpAHMAdABhACAATwBTACcAcwAgAGMAbwBuAGYAaQBnAHUAcgBlAGQAIABpAG4AIAB5AG8AdQByACAAQgBDAEQAIABSAGUAZwBpAHMAdAByAHkALgA="));
        }

        private void ClearThirdNotice(object sender, EventArgs e)
        {
            SetStatus(null);
        }
    }
}
