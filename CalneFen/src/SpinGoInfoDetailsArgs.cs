/*
 * Carries one TourRegistrationInfoEnet value as an argument holder.
 */
namespace CalneFen
{
    public class SpinGoInfoDetailsArgs
    {
        public TourRegistrationInfoEnet tourRegistrationInfoEnet { get; set; }
    }
}
