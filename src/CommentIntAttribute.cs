using System;

/// <summary>
/// Marks an int field with a note for whoever sets it in the editor.
/// </summary>
public class CommentIntAttribute : Attribute
{
	public CommentIntAttribute(string comment)
	{
	}
}
