/*
 * Restores this command's controls from a per-project ConstructionCommandsSettings object and
 * writes them back, and starts work on the point-cloud regions. UpdateSettings reads each string
 * key, falling back to a default, and pushes the value into a field or control. Commit writes the
 * same keys from the same members, so any key added to one method needs a matching key of the same
 * type in the other. Both methods do nothing when an is null or no settings object is provided.
 * SelectionChanged_Area clears lk, collects the regions that hold points, and posts closure.dgy
 * through BeginInvoke unless a region satisfies closure.dgx.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Scanning.Classification;
using Brimeto.Vce.UI.BaseCommands;
namespace GARTEBEX.UI.Commands
{
    // 用于基于点云采集创建线串的命令UI
    public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
    {
        #region 配置管理
        // 更新设置
        private void UpdateSettings()
        {
            uint workingFaceId = 0U;

            // 检查项目是否为空，如果为空则直接返回
            if (an == null)
            {
                return;
            }

            // 获取当前项目下的ConstructionCommandsSettings对象，用于管理设置
            ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(an);
            // When no settings object is provided, every control keeps the value it already had.
            if (constructionCommandsSettings == null)
            {
                return;
            }

            // 获取线段参数设置
            DetectionMethod method = (DetectionMethod)constructionCommandsSettings.GetInt32("LineCmdMethod", 0);

            uint num;
            // Selects the first item of mq that is a b with a Method equal to the stored one. If
            // none matches, the selection is left unchanged.
            foreach (object item in mq.Items)
            {
                CreateLinestringFromPointCloudCmdUI.b pickPointMethodComboBoxItem = item as CreateLinestringFromPointCloudCmdUI.b;
                if (pickPointMethodComboBoxItem != null && pickPointMethodComboBoxItem.Method == method)
                {
                    mq.SelectedItem = item;
                    break;
                }
            }

            // A missing key yields serial number 0, which is passed to SelectBySerialNumber
            // unchanged.
            num = constructionCommandsSettings.GetUInt32("LineParamItemId", 0U);

            // 设置项目下拉框的选中项
            mt.SelectBySerialNumber(num);

            // oi runs after LineParamItemId has been applied and before WorkingFaceId is restored.
            oi();

            // 设置树形结构中的选中工作面
            workingFaceId = constructionCommandsSettings.GetUInt32("WorkingFaceId", 0U);
            mk.SelectBySerialNumber(workingFaceId, an);

            nr.Checked = constructionCommandsSettings.GetBoolean("LineParamCluster", true);

            // 从配置中获取样条平滑值（密度滑块）
            ms.Value = constructionCommandsSettings.GetInt32("LineParamTensionvalue", 50);

            // 从配置中获取拾取模式
            kz = (PointCloudPickMode)constructionCommandsSettings.GetInt32("LineParamPickMode", 0);

            // Every item of no is cast to c. There is no break, so if several items match kz, the
            // last match ends up selected.
            foreach (CreateLinestringFromPointCloudCmdUI.c pickModeComboBoxItem in no.Items)
            {
                if (pickModeComboBoxItem.Mode == kz)
                {
                    no.SelectedItem = pickModeComboBoxItem;
                }
            }

            nf.Checked = constructionCommandsSettings.GetBoolean("LineParamBacktrack", true);

            bj.Groups["Settings"].Expanded = constructionCommandsSettings.GetBoolean("WorkingFaceTreeExpanded", true);

            // Missing keys fall back to 0.05, 0.03 and 0.05. These values go through SetDistance
            // together with an, and Commit reads them back through Distance.
            nd.SetDistance(constructionCommandsSettings.GetDouble("LineParamTension", 0.05), an);
            ne.SetDistance(constructionCommandsSettings.GetDouble("HeightMutationThreshold", 0.03), an);
            nv.Checked = constructionCommandsSettings.GetBoolean("LineParamSmooth", true);
            nt.SetDistance(constructionCommandsSettings.GetDouble("LineParamOffset", 0.05), an);

            // 从配置中获取是否裁剪到视图的设置（裁剪到视图）
            ni.Checked = constructionCommandsSettings.GetBoolean("SmoothClipToView", false);

            nn.Checked = constructionCommandsSettings.GetBoolean("SmoothSplineElevationPainter", false);
            // SelectionChanged_Area sets lk to false, and Commit stores whatever lk holds at that
            // moment.
            lk = constructionCommandsSettings.GetBoolean("EnableDynamicSketch", true);
        }

        // 更新项目配置
        private void Commit()
        {
            if (an == null)
            {
                return;
            }

            // 获取当前项目下的ConstructionCommandsSettings对象，用于管理设置
            ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(an);
            if (constructionCommandsSettings == null)
            {
                return;
            }

            // 保存线段参数设置
            CreateLinestringFromPointCloudCmdUI.b pickPointMethodComboBoxItem = mq.SelectedItem as CreateLinestringFromPointCloudCmdUI.b;
            // If mq has no selection, or the selection is not a b, LineCmdMethod keeps its earlier
            // stored value. The keys below are written in every case.
            if (pickPointMethodComboBoxItem != null)
            {
                constructionCommandsSettings.SetInt32("LineCmdMethod", (int)pickPointMethodComboBoxItem.Method);
            }

            // Stores the serial numbers that mt and mk report for their current selections.
            constructionCommandsSettings.SetUInt32("LineParamItemId", mt.SelectedSerialNumber());

            constructionCommandsSettings.SetUInt32("WorkingFaceId", mk.SelectedSerialNumber());

            constructionCommandsSettings.SetBoolean("LineParamCluster", nr.Checked);

            constructionCommandsSettings.SetInt32("LineParamTensionvalue", ms.Value);

            // kz is stored as an integer, which matches the cast used when LineParamPickMode is
            // read.
            constructionCommandsSettings.SetInt32("LineParamPickMode", (int)kz);

            constructionCommandsSettings.SetBoolean("LineParamBacktrack", nf.Checked);

            constructionCommandsSettings.SetBoolean("WorkingFaceTreeExpanded", bj.Groups["Settings"].Expanded);

            constructionCommandsSettings.SetDouble("LineParamTension", nd.Distance);

            constructionCommandsSettings.SetDouble("HeightMutationThreshold", ne.Distance);

            constructionCommandsSettings.SetBoolean("LineParamSmooth", nv.Checked);

            constructionCommandsSettings.SetDouble("LineParamOffset", nt.Distance);

            constructionCommandsSettings.SetBoolean("SmoothClipToView", ni.Checked);

            constructionCommandsSettings.SetBoolean("SmoothSplineElevationPainter", nn.Checked);

            constructionCommandsSettings.SetBoolean("EnableDynamicSketch", lk);
        }
        #endregion

        #region 点云区域处理
        // 区域边界选择
        private void SelectionChanged_Area()
        {
            IExposedPointCloudRegionContainer pointCloudRegionContainer;
            // closure holds this instance in dgw and lClassInformation for its callbacks dgx and
            // dgy.
            CreateLinestringFromPointCloudCmdUI.f closure = new CreateLinestringFromPointCloudCmdUI.f();
            closure.dgw = this;
            // lk is cleared before any early return, so it stays false even when no regions are
            // found.
            lk = false;

            // 获取当前项目下的点云区域容器
            if (!an.TryResolveService<IExposedPointCloudRegionContainer>(out pointCloudRegionContainer))
            {
                return;
            }

            // Only regions whose Integration reports more than zero points are kept. If none
            // remain, the method returns without posting anything.
            List<IPointCloudRegion> list = (from x in pointCloudRegionContainer.OfType<IPointCloudRegion>()
                                            where x.Integration.PointCount > 0
                                            select x).ToList();
            if (list.Count == 0)
            {
                return;
            }

            closure.lClassInformation = new ClassificationClassDetails();
            // If any kept region satisfies closure.dgx, nothing is posted.
            if (list.Any(closure.dgx))
            {
                return;
            }

            // BeginInvoke posts dgy asynchronously, so it runs after this method has returned, not
            // inside it.
            BeginInvoke(new MethodInvoker(closure.dgy));
        }

        private void BeginRefresh()
        {
            // qr is posted through BeginInvoke in the same way instead of being called directly.
            BeginInvoke(new MethodInvoker(qr));
        }
        #endregion
    }
}
