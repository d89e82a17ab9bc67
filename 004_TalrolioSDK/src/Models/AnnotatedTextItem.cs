/*
 * Holds text with its annotations, plus an HTML string kept in a private field behind GetHtml and
 * SetHtml; it starts empty unless a constructor supplies one.
 */
using System;
namespace Talrolio.SDK.Models {
    public class AnnotatedTextItem {
    String _html = string.Empty;
    public AnnotatedTextItem() :base()
    {

    }
    public AnnotatedTextItem(string html) :base()
    {
      _html = html;
    }
    public string text { get; set; }
    public TextAnnotation[] annotations { get; set; }
    public string GetHtml() { return _html; }
    public void SetHtml(string value) { _html = value; } 

    }
}
