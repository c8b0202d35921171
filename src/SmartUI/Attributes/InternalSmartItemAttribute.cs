/*
 * Marks a class with one true-or-false flag; derived classes inherit the mark, and a class can
 * carry it at most once.
 */
using System;

namespace Xceed.SmartUI.Attributes
{
  [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
  internal sealed class InternalSmartItemAttribute : Attribute
  {
    public InternalSmartItemAttribute(bool isInternal)
    {
      m_internal = isInternal;
    }

    public bool IsInternal
    {
      get
      {
        return m_internal;
      }
    }

    /// <summary>
    /// Ready-made shared instances for the two possible flag values.
    /// </summary>
    public static readonly InternalSmartItemAttribute Yes = new InternalSmartItemAttribute(true);
    public static readonly InternalSmartItemAttribute No = new InternalSmartItemAttribute(false);

    private bool m_internal = false;
  }
}
