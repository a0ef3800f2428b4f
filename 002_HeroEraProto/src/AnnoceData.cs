/*
 * Holds one entry's selection flag plus theme, title and text strings.
 */
using System;
public class AnnoceData
{
    public bool Select = false;
    public String Theme = string.Empty;
    public String Title = String.Empty;
    public String Text = String.Empty;
}
