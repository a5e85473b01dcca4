/*
 * Declares a public class with no fields, methods or behavior.
 */
namespace SolvoRio.Communicator.Webservice_Controller.Classes
{
    public class Upload
    {
    }
}
