/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace PCL.Net4
{
    public class MyClass
    {
        public MyClass()
        {

        }
    }
}
