// Stand-in for Brimeto.Vce.Common.Constants of the host application's SDK: the keys of the context-menu commands the parts name.
namespace Brimeto.Vce.Common
{
    public static class Constants
    {
        public const string Menu_Panel_Delete = "menu_panel_delete";
        public const string Menu_Project_Settings = "menu_project_settings";
        public const string Menu_Project_UploadProject = "menu_project_uploadproject";
    }
}
