using System;
using System.Runtime.InteropServices;
using Rhino;
using Rhino.Commands;
using MIROZO.OpenNURBS.ValueTypes;
using MIROZO.OpenNURBS;
using Rhino.DocObjects;
using Rhino.Input.Custom;

namespace MIROZO.Rhino
{
    /// <summary>
    /// Use <see cref="Rhino.Commands.TransformCommand"/> for equivalent functionality
    /// </summary>
    [Obsolete("Rhino.Commands.TransformCommand for equivalent functionality")]
    public abstract class MRhinoTransformCommand : IDisposable
    {
        /// <summary>
        /// Holds no managed resources, so disposing only suppresses finalization.
        /// </summary>
        void DisposeManaged()
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
