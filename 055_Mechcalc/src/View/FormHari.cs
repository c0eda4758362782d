/*
 * A modal dialog for a beam calculation. It collects a material name, E and Re, and lets the user
 * place supports and loads in the CAD drawing through the shared DrawDefline. The two OK buttons
 * first validate the inputs and write them into FormItems. They then open FormGraph with the same
 * FormItems and Draw objects, and set IsDrawMb when it returns OK. The caller must assign
 * FormItems (and IsEdit, if editing) before showing the form, because loading, the table button
 * and validation all dereference FormItems.Material.
 */
using Mechcalc.Utility;
using Mechcalc.View.CustomControl;
using System.ComponentModel;
using System.Text;
using Message = Mechcalc.Utility.Message;

namespace Mechcalc.View;

internal partial class FormHari : CustomForm
{
    /// <summary>
    /// Captured once, from the document active at construction; every drawing and prompt handler
    /// below talks to its Editor.
    /// </summary>
    private Itjp.Ijcad.ApplicationServices.Document _doc;
    /// <summary>
    /// Shared by reference with FormGraph, so whatever that form changes is what this form's caller
    /// sees afterwards.
    /// </summary>
    internal Model.DefLineData FormItems { get; set; }
    internal DrawDefline Draw { get; private set; }
    /// <summary>
    /// When true, Load overwrites the designer's default material texts with the values already in
    /// FormItems; it is also passed on to FormGraph.
    /// </summary>
    internal bool IsEdit { get; set; }
    public FormHari(DrawDefline draw)
    {
        InitializeComponent();
        Draw = draw;
        _doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
    }

    private void FormHari_Load(object sender, EventArgs e)
    {
        try
        {
            // When not editing, the designer defaults (the S25C name, 205000 and 265) stay in the
            // boxes.
            if (IsEdit)
            {
                txtMaterial.Text = FormItems.Material.MaterialName;
                txtE.Text = FormItems.Material.E;
                txtRe.Text = FormItems.Material.Re;
            }
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }
    private void FormHari_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    private void FormHari_KeyDown(object sender, KeyEventArgs e)
    {
        // Letter shortcuts are ignored while a text box has focus, so typing a value such as "E"
        // or "Re" is not hijacked.
        if (txtMaterial.Focused || txtE.Focused || txtRe.Focused) return;

        switch (e.KeyCode)
        {
            // S and L only move focus to the first button of the support or load group; the other
            // letters click the button whose caption shows that letter.
            case Keys.S:
                btnFixed.Focus();
                break;
            case Keys.L:
                btnF.Focus();
                break;
            case Keys.T:
                btnTable.PerformClick();
                break;
            case Keys.D:
                btnEdit.PerformClick();
                break;
            case Keys.E:
                btnDelete.PerformClick();
                break;
            case Keys.M:
                btnOkMT.PerformClick();
                break;
            case Keys.F:
                btnOkT.PerformClick();
                break;
            case Keys.H:
                btnHelp.PerformClick();
                break;
            // G to K are listed but do nothing; they fall into the default case.
            case Keys.G:
            case Keys.I:
            case Keys.J:
            case Keys.K:
            default:
                break;
        }
    }
    private void btnTable_Click(object sender, EventArgs e)
    {
        try
        {
            using var frm = new FormMaterial();
            switch (frm.ShowDialog(this))
            {
                case DialogResult.OK:
                    // The whole Material object is replaced by the table's selection, and the text
                    // boxes are refreshed from it.
                    FormItems.Material = frm.Material;
                    txtMaterial.Text = FormItems.Material.MaterialName;
                    txtE.Text = FormItems.Material.E;
                    txtRe.Text = FormItems.Material.Re;
                    break;
                // Cancelling the material table also cancels this dialog, because btnCancel
                // carries DialogResult.Cancel.
                case DialogResult.Cancel:
                    btnCancel.PerformClick();
                    break;
            }
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }

    private void btnOkMT_Click(object sender, EventArgs e)
    {
        try
        {
            // Validation copies the text box values into FormItems.Material, so FormGraph sees the
            // values currently typed.
            if (!IsValidate()) return;

            using var frm = new FormGraph(Draw);
            frm.FormItems = FormItems;
            frm.IsEdit = IsEdit;
            switch (frm.ShowDialog(this))
            {
                case DialogResult.OK:
                    // The moment diagram follows FormGraph's IsDrawS setting here, while btnOkT
                    // forces it off; that flag is the only difference between the two buttons.
                    FormItems.IsDrawMb = FormItems.IsDrawS;
                    // Assigning DialogResult closes this modal form with OK.
                    DialogResult = DialogResult.OK;
                    break;
                case DialogResult.Cancel:
                    btnCancel.PerformClick();
                    break;
            }
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }

    }
    private void btnOkT_Click(object sender, EventArgs e)
    {
        try
        {
            if (!IsValidate()) return;

            using var frm = new FormGraph(Draw);
            frm.FormItems = FormItems;
            frm.IsEdit = IsEdit;
            switch (frm.ShowDialog(this))
            {
                case DialogResult.OK:
                    FormItems.IsDrawMb = false;
                    DialogResult = DialogResult.OK;
                    break;
                case DialogResult.Cancel:
                    btnCancel.PerformClick();
                    break;
            }
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }

    }

    /// <summary>
    /// Checks run in order: byte length, then E, then Re. The first failure shows a message,
    /// focuses that box and returns false before anything is written. Only when all pass are the
    /// three texts stored into FormItems.Material.
    /// </summary>
    private bool IsValidate()
    {
        // バイト数確認
        int byteLength = Encoding.GetEncoding("Shift_JIS").GetByteCount(txtMaterial.Text);
        // The limit counts Shift_JIS bytes, while the box's MaxLength counts characters. For
        // example, 200 full-width characters at 2 bytes each give 400 bytes and fail here.
        if (byteLength > 255)
        {
           Message.ShowError($"材料のバイト数[{byteLength}]は、\n255バイト以内にしてください。");
            txtMaterial.Focus();
            return false;
        }

        // Returns the parsed value, or 0 after showing an error. Because valid values must exceed
        // 0, a 0 result doubles as the failure signal: "abc" and "-5" both give 0, while "205000"
        // gives 205000.
        Func<string, TextBox, double> wordCheck = (title, txtbox) =>
        {
            if (!double.TryParse(txtbox.Text, out double ret))
            {
                Message.ShowError(title + "\n不正な値です。");
                txtbox.Focus();
                return 0;
            }

            if (ret <= 0)
            {
                Message.ShowError(title + "\n0より大きくなければなりません。");
                txtbox.Focus();
                return 0;
            }
            return ret;
        };

        if (wordCheck("弾性係数 E", txtE)<=0) return false;
        if (wordCheck("降伏点 Re", txtRe)<=0) return false;

        // The raw text is stored, not the parsed double, so formats accepted by double.TryParse
        // (such as "2.05e5") are saved as typed.
        FormItems.Material.MaterialName = txtMaterial.Text;
        FormItems.Material.E = txtE.Text;
        FormItems.Material.Re = txtRe.Text;

        return true;
    }


    private void txt_Enter(object sender, EventArgs e)
    {
        if (sender is not TextBox txtbox) return;

        // Selecting all on entry lets a new value replace the old one; an empty box is left as is.
        if (txtbox.Text.Length > 0) txtbox.SelectAll();
    }

    private void btnFixed_Click(object sender, EventArgs e)
    {
        try
        {
            // The using scope keeps the editor interaction open only while Draw places the item,
            // then hands control back to the dialog; the same pattern repeats in each drawing
            // button below.
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            Draw.CreateFixed();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }

    private void btnSupport_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            Draw.CreateSupport();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }



    private void btnMoveSupport_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            Draw.CreateMoveSupport();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }


    private void btnGuide_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            Draw.CreateGuide();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }


    private void btnF_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            Draw.CreateF();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }

    private void btnD_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            Draw.CreateD();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }

    private void btnM_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            Draw.CreateM();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            // Edit and delete go through Draw in the same way as placement, inside an editor
            // interaction.
            Draw.EditSiji();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }


    private void btnDelete_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            Draw.DeleteSiji();
        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }


    /// <summary>
    /// Hands control to the editor until the user leaves it. Picking a point just prompts again;
    /// Enter returns to the dialog; Esc closes the dialog with Cancel.
    /// </summary>
    private void btnTemp_Click(object sender, EventArgs e)
    {
        try
        {
            using var lockDoc = _doc.Editor.StartUserInteraction(this);
            while (true)
            {
                // AllowNone makes a bare Enter return a None status instead of being rejected,
                // which is what ends the loop.
                var promptPointOptions = new Itjp.Ijcad.EditorInput.PromptPointOptions("\n戻るには Enter キーを押してください:")
                {
                    AllowNone = true
                };
                var status = _doc.Editor.GetPoint(promptPointOptions).Status;
                if (status == Itjp.Ijcad.EditorInput.PromptStatus.Cancel)
                {
                    // Setting DialogResult here closes the whole dialog, not just the prompt loop.
                    this.DialogResult = DialogResult.Cancel;
                    break;
                }
                if (status == Itjp.Ijcad.EditorInput.PromptStatus.None) break;
            }

        }
        catch (Exception ex)
        {
            Message.ShowError(ex.Message);
        }
    }
}
