/*
 * A form base that creates a ServiceProvider bound to the form and offers empty virtual navigation
 * hooks for subclasses. It keeps IsActive current from activation events. On deactivation it waits
 * two seconds, and if the form has not been reactivated by then it hides the shared loading and
 * toast indicators.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.Services;

namespace WindowsPack.BaseControls
{
    public class BaseForm : Form
    {
        public ServiceProvider service;
        protected bool IsActive;//是否在桌面上显示（获得焦点）  控制Loading提示

        public BaseForm()
        {
            this.DoubleBuffered = true;
            service = new ServiceProvider(this);
        }

        public virtual async Task GoBack(bool refresh = false)
        {
            // Returns an already completed task, so the base does nothing but keeps the awaitable
            // signature for overrides.
            await Task.FromResult(0);
        }

        /// <summary>
        /// 销毁页面 ，在下次显示页面时重新获取数据
        /// </summary>
        /// <param name="name"></param>
        public virtual void InvalidatePage(string name)
        {

        }

        public virtual async Task GoPage(string name, object data = null, bool refresh = false)
        {
            await Task.FromResult(0);
        }

        /// <summary>
        /// The override must return void, so the delay runs as a fire-and-forget continuation and
        /// does not hold up deactivation.
        /// </summary>
        protected override async void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (DesignMode)
                return;
            IsActive = false;
            await DelayHideLoading();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (DesignMode)
                return;
            IsActive = true;
        }

        private async Task DelayHideLoading()
        {
            await Task.Delay(2000);
            // Checks again after the delay, so switching away and back within two seconds keeps
            // loading and toast visible.
            if (!IsActive)
            {
                UtilityHelper.HideLoading();
                UtilityHelper.HideToast();
            }
        }
    }
}
