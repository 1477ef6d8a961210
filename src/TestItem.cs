/*
 * Holds a name, a message and a nullable Boolean success flag.
 */
using System;

public class TestItem 
{
	public string Name;
    public string Message;
    public Boolean? Success;
}
