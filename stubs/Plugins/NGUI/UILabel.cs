// Stand-in for NGUI's UILabel: keeps its text, colour and font; its printed size is measured from
// the text at the font size (one character a half font size wide), as nothing is drawn.
using UnityEngine;

public class UILabel : UIWidget
{
    string mText = string.Empty;
    bool mGray;
    Color mNormal;

    public UIFont bitmapFont;
    public int fontSize = 20;

    public string text
    {
        get { return mText; }
        set { mText = value ?? string.Empty; }
    }

    /// <summary>Greys the label out (its colour's grey level), or gives it back its colour.</summary>
    public bool Gray
    {
        get { return mGray; }
        set
        {
            if (mGray == value) return;
            mGray = value;
            if (value)
            {
                mNormal = color;
                float g = 0.299f * mNormal.r + 0.587f * mNormal.g + 0.114f * mNormal.b;
                color = new Color(g, g, g, mNormal.a);
            }
            else
            {
                color = mNormal;
            }
        }
    }

    /// <summary>The size the text takes: the longest line by the number of lines.</summary>
    public Vector2 printedSize
    {
        get
        {
            if (mText.Length == 0) return Vector2.zero;
            var lines = mText.Split('\n');
            int longest = 0;
            foreach (var line in lines)
            {
                if (line.Length > longest) longest = line.Length;
            }
            return new Vector2(longest * fontSize * 0.5f, lines.Length * fontSize);
        }
    }

    /// <summary>The printed size relative to the label's scale (labels here keep a scale of one).</summary>
    public Vector2 relativeSize
    {
        get { return printedSize; }
    }

    public void ProcessText()
    {
        width = Mathf.Max(width, Mathf.RoundToInt(printedSize.x));
    }

    public override void MakePixelPerfect()
    {
        var size = printedSize;
        width = Mathf.RoundToInt(size.x);
        height = Mathf.RoundToInt(size.y);
    }
}
