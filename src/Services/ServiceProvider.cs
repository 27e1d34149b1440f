/*
 * Wraps an API call with its UI: an optional loading indicator, error toasts and success and
 * completion callbacks. Call awaits ApiRequest.RequestResult and passes Result to succ only when
 * Success is true; otherwise it shows an error text. complete gets the parsed result and a null
 * exception after a reply. If anything in the try block throws, including succ or complete, it
 * gets null and the exception. Loading and toasts go to owner, or to Component when owner is null.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net;

namespace WindowsPack.Services
{
    public class ServiceProvider
    {
        public Control Component { get; set; }
        public ServiceProvider(Control component)
        {
            this.Component = component;
        }
        public virtual async Task Call<TResult>(
            string name,
            object input,
            Func<TResult, Task> succ=null,
            Func<ApiRequest.ResultInfo<TResult>, Exception, Task> complete=null,
            bool showError=true,
            bool showLoading=true,
            Control owner=null)
        {
            if (showLoading)
            {
                UtilityHelper.ShowLoading(owner ?? Component);
            }
            // Every error text passes through here, so showError=false silences all of them,
            // including the exception cases.
            Action<string> show_error = s => 
            {
                if (showError)
                {
                    UtilityHelper.Toast(s, owner ?? Component);
                }
            };

            Exception exception = null;
            try
            {
                var request = new ApiRequest();
                var apiResult = await request.RequestResult<TResult>(name, input);

                if (apiResult.Success)
                {
                    if (succ != null)
                    {
                        await succ(apiResult.Result);
                    }
                }
                else if (apiResult.Error != null)
                {
                    // Code 20 gets a fixed re-login prompt instead of the server's message.
                    switch (apiResult.Error.Code)
                    {
                        case 20://未登录
                            show_error("请重新登录");
                            break;
                        default:
                            show_error(apiResult.Error.Message);
                            break;
                    }
                }
                else
                {
                    // Success is false and there is no Error object, so a generic service-error
                    // text is shown.
                    show_error("访问服务错误");
                }

                if (complete != null)
                {
                    await complete(apiResult, null);
                }
            }
            catch (Exception ex)
            {
                // The exception is kept so the finally block hides the loading indicator before
                // the error is shown and complete is called.
                exception = ex;
            }
            finally
            {
                if (showLoading)
                {
                    UtilityHelper.HideLoading();
                }
            }

            if (exception != null)
            {
                UtilityHelper.Log($"api {name} exception:{exception.ToString()}");
                // Network failures show their own message; any other exception shows a generic
                // processing-error text.
                if (exception is WebException)
                {
                    show_error(exception.Message);
                }
                else
                {
                    show_error("处理异常");
                }
                if (complete != null)
                {
                    await complete(null, exception);
                }
            }
        }
    }
}
