/*
 * Holds a title, help text and message type, and adds a context menu entry that clears Locked.
 */
using UnityEngine;

public class CFX_InspectorHelp : MonoBehaviour
{
	public bool Locked;
	[ContextMenu("Unlock editing")] void Unlock() { Locked = false; }
	public string Title;
	public string HelpText;
	public int MsgType;
}
