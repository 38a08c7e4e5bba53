/*
 * Carries a nozzle index together with its new value, held as an object.
 */
namespace TaskBuilder.view.VelraNixCommon
{
    public class NozzleValueChangedEventArgs 
    {
        public int NozzleIndex;
        public object Value;
    }
}
