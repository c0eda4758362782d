/*
 * Links a property-selection dialog to a keyword group. When the group has a current keyword, a
 * selector is obtained from PropertiesHelper.ShowPropertySelectDialog, which may yield null if
 * that delegate is unset. The selector then receives the remembered entity, and its EndSelect
 * callback is wired back here. The entity given to SetEntity goes to the open selector if there is
 * one; otherwise it goes straight to Setting. Each SetDialog call first ends any previous
 * selector, so at most one selector is held at a time.
 */
using System;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public class PropertiesManager
    {
        private IPropertiesSelector propertiesSelector;
        private ISnapIn entity;
        private readonly PropertiesSetting setting;
        private readonly KeywordGroup showDialog;
        private bool IsSelectMode;

        public PropertiesSetting Setting => setting;
        public KeywordGroup ShowDialog => showDialog;
        public Action DialogClosed { get; set; }

        public PropertiesManager(PropertiesSetting setting, KeywordGroup showDialog, bool isSelectMode)
        {
            this.setting = setting;
            this.IsSelectMode = isSelectMode;
            this.showDialog = showDialog;
            // This runs while entity is still null, so a selector opened here gets a null entity
            // until SetEntity is called.
            ShowDialogChanged();
        }

        public void ShowDialogChanged()
        {
            if (ShowDialog.CurrentKeyword != null)
            {
                SetDialog(PropertiesHelper.ShowPropertySelectDialog?.Invoke(Setting, IsSelectMode));
            }
            else
            {
                SetDialog(null);
            }
        }

        public void SetDialog(IPropertiesSelector propertiesSelector)
        {
            End();
            this.propertiesSelector = propertiesSelector;
            if (this.propertiesSelector != null)
            {
                // When the selector ends itself, the manager forgets it, clears the keyword so the
                // group shows no dialog choice, and then notifies DialogClosed.
                this.propertiesSelector.EndSelect = () =>
                {
                    this.propertiesSelector = null;
                    ShowDialog.CurrentKeyword = null;
                    DialogClosed?.Invoke();
                };
                this.propertiesSelector.SetEntity(entity);
            }
        }

        public void SetEntity(ISnapIn entity)
        {
            this.entity = entity;
            if (this.propertiesSelector != null)
            {
                this.propertiesSelector.SetEntity(entity);
            }
            else
            {
                // With no selector open, Setting takes the entity itself, with the same
                // select-mode flag used when the dialog is created.
                Setting.SetEntity(entity, IsSelectMode);
            }
        }

        public void End()
        {
            if (this.propertiesSelector != null)
            {
                // The callback is detached before End, so closing the selector from here neither
                // clears the keyword nor raises DialogClosed.
                this.propertiesSelector.EndSelect = null;
                this.propertiesSelector.End();
                this.propertiesSelector = null;
            }
        }
    }
}
