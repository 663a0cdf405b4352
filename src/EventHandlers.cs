/// <summary>
/// Two callback signatures: one takes a CEvent argument, the other takes none.
/// </summary>
public delegate void DataEventHandlerFunction(CEvent e);

public delegate void EventHandlerFunction();
