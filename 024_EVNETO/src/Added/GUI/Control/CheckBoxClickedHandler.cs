namespace EVNETO.GUI.Control
{
    public delegate void CheckBoxClickedHandler(object sender, EventArgs e);
}
