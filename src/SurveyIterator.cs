using System.Collections.Generic;
using CyreNia.Models;

namespace CyreNia
{
    /// <summary>
    /// Walks the pending surveys in order. IsDone is true once the current survey is the last
    /// one, so the questionnaire asks it before moving on: not done means a next survey exists.
    /// First and Next answer null past the end.
    /// </summary>
    public class SurveyIterator : ISurveyIterator
    {
        readonly List<Survey> surveys;
        int current;

        public SurveyIterator(List<Survey> surveys)
        {
            this.surveys = surveys;
        }

        public Survey First()
        {
            current = 0;
            return CurrentItem;
        }

        public Survey Next()
        {
            current++;
            return CurrentItem;
        }

        public bool IsDone
        {
            get { return current >= surveys.Count - 1; }
        }

        public Survey CurrentItem
        {
            get { return current < surveys.Count ? surveys[current] : null; }
        }
    }
}
