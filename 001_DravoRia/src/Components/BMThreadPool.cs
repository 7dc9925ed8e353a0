/*
 * Empty public class with only a parameterless constructor and no state.
 */
namespace DravoRia.Components
{
    public class BMThreadPool
    {
        public BMThreadPool()
        {

        }
    }
}
