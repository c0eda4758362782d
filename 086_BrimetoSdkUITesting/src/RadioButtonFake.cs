using System;

namespace Brimeto.Sdk.UI.Testing
{
  public class RadioButtonFake : UIElementAdapterFake, IRadioButtonAdapter
  {
    private IUIElementAdapter _content;
    private bool? _isChecked;
    private string _groupName;
    private Action _onCheckedAction;
    private Action _onUnCheckedAction;

    public IUIElementAdapter Content
    {
      get => _content;
      set => _content = value;
    }

    public IUIElementAdapter UpdateContent(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
    {
      throw new NotImplementedException();
    }

    public bool? IsChecked
    {
      get => _isChecked;
      set
      {
        // Assigning the same value, including null to null, does nothing and calls no callback.
        if (_isChecked == value) { return; }
        // Null counts as unchecked when deciding whether the unchecked callback applies.
        var oldChecked = _isChecked.GetValueOrDefault();
        _isChecked = value;
        // Examples: null or false to true calls the checked callback; true to false calls the
        // unchecked callback; true to null and null to false call neither.
        if (_isChecked.HasValue && _isChecked.Value)
        {
          _onCheckedAction?.Invoke();
        }
        else if (oldChecked && _isChecked.HasValue && !_isChecked.Value)
        {
          _onUnCheckedAction?.Invoke();
        }
      }
    }

    public string GroupName
    {
      get => _groupName;
      set => _groupName = value;
    }

    public Action OnCheckedAction
    {
      get => _onCheckedAction;
      set => _onCheckedAction = value;
    }

    public Action OnUnCheckedAction
    {
      get => _onUnCheckedAction;
      set => _onUnCheckedAction = value;
    }
  }
}
