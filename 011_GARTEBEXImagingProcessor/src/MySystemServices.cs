using Teigha.Core;

namespace GARTEBEX.Imaging.Processor
{
    class MySystemServices : RxSystemServicesImpl
    {
        public MySystemServices()
            : base()
        {
            //using to activate TD for windows form application
            Globals.odActivate("YOUR_ACTIVATION_USER_INFO", "YOUR_ACTIVATION_SIGNATURE");
        }
    }
}
