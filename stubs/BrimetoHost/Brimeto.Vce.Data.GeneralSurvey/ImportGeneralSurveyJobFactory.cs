// Stand-in for Brimeto.Vce.Data.GeneralSurvey.ImportGeneralSurveyJobFactory of the host application's SDK: builds the converter of downloaded survey job files.
namespace Brimeto.Vce.Data.GeneralSurvey
{
    public delegate ImportGeneralSurveyJob ImportGeneralSurveyJobFactory();
}
