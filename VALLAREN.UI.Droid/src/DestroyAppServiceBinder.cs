/*
 * Binder returned from DestroyAppService.OnBind that hands in-process clients the service instance
 * itself.
 */
using Android.OS;

namespace VALLAREN.UI.Droid
{
    public class DestroyAppServiceBinder : Binder
    {
        readonly DestroyAppService service;

        public DestroyAppServiceBinder (DestroyAppService service)
        {
            this.service = service;
        }

        public DestroyAppService GetDestroyAppService()
        {
            return service;
        }
    }
}
