namespace WMSPDA.Controllers
{
    using WMSPDA.App_Start;

    public partial class PDAController : ControllerBasePDA
    {
    }
}
