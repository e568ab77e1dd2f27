// Stand-in for EZ GUI's EZValueChangedDelegate: the handler a control calls, with itself, when
// its value or state changes.
public delegate void EZValueChangedDelegate(IUIObject obj);
