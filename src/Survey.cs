/*
 * Iterator-pattern contracts for walking surveys: a collection creates an iterator, which yields
 * Survey items through First and Next until IsDone.
 */
using CyreNia.Models;

namespace CyreNia
{
    public interface ISurveyCollection
    {
        SurveyIterator CreateIterator();
    }

    public interface ISurveyIterator
    {
        Survey First();

        Survey Next();

        bool IsDone { get; }

        Survey CurrentItem { get; }
    }
}
