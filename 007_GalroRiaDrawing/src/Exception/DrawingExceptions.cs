namespace GalroRia.Drawing.Exception
{
    /// <summary>
    /// A move would take a component out of the drawing area.
    /// </summary>
    public class ComponentMovementException : System.Exception
    {
    }

    /// <summary>
    /// A cable, or an end of it, cannot move because it is attached to a component.
    /// </summary>
    public class CableMovementException : System.Exception
    {
    }

    /// <summary>
    /// A cable cannot be connected at the point where it was dropped.
    /// </summary>
    public class CableConnectionException : System.Exception
    {
    }

    /// <summary>
    /// A connection would link an operator unit to more than one controller.
    /// </summary>
    public class MultiplePLCConnectedException : System.Exception
    {
    }

    /// <summary>
    /// The picture of a component could not be loaded.
    /// </summary>
    public class ImageNotFoundException : System.Exception
    {
    }
}
