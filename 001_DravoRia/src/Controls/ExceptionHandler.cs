using System;

namespace DravoRia.Controls
{
    public class ExceptionHandler : Exception
    {
        public ExceptionHandler():base()
        {

        }
    }
}
