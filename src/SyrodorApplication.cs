/*
 * Android application object holding a single message hub, created on first read of Bus and then
 * reused.
 */
namespace Syrodor
{
    using System;

    using Android.App;
    using Android.Runtime;

    using TinyMessenger;

    [Application]
    public class SyrodorApplication : Application
    {
        private TinyMessengerHub bus;

        /// <summary>
        /// The Android runtime calls this constructor to wrap the native application object.
        /// </summary>
        public SyrodorApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public ITinyMessengerHub Bus
        {
            get
            {
                if (this.bus == null)
                {
                    this.bus = new TinyMessengerHub();
                }

                return this.bus;
            }
        }
    }
}
