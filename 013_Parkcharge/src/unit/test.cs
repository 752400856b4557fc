/*
 * Declares an empty class named test with no members or behavior.
 */
namespace Park_charge.unit
{
    class test
    {
    }
}
