// Stand-in for the event payload of the plug-in that EventHandlers.cs comes from; the game raises none.
public class CEvent {}
