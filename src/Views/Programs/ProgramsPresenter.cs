/*
 * Loads the program list for the programs view. When the request comes from the MyProgram page,
 * the list is narrowed to programs that the program status service reports with one of six
 * statuses. Entries with ProgramId 3 are removed first on both paths. On failure, the loading
 * indicator is hidden and the exception rethrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;

namespace CyreNia.Views.Programs
{
    public class ProgramsPresenter : BasePresenter<ProgramsView>
    {
        public async Task GetPrograms(EnumGlobal.Program fromPage)
        {
			View.ShowLoading(true);
            var programList = new List<Models.Program>();
            var programsRoot = new ProgramsRoot();
            try
            {
            	var result = await AWWebClient.Instance.GetPrograms();
            
            
            
                // RemoveAll changes the fetched list itself, so neither branch below sees these
                // entries.
                result.Data.Programs.RemoveAll(p => p.ProgramId == 3);
                    
                    if (fromPage == EnumGlobal.Program.MyProgram)
                    {
						var programListStatusService = await AWWebClient.Instance.GetAllPrograms();
						
                        // If the status service returns null, the loop is skipped and the view
                        // gets an empty program list.
                        if (programListStatusService != null)
                        {
                            foreach (var item in result.Data.Programs)
                            {
								foreach (var itemService in programListStatusService.Result.programList.programs)
                                {
                                    if (itemService.ProgramId == item.ProgramId.ToString())
                                    {
                                        // Status is compared with the text of each ProgramStatus
                                        // member's hash code, which for an int-based enum is its
                                        // numeric value. A program is added once for every
                                        // matching status entry, so duplicate entries add it more
                                        // than once.
                                        if (itemService.Status == EnumGlobal.ProgramStatus.Applied.GetHashCode().ToString() ||
                                            itemService.Status == EnumGlobal.ProgramStatus.Enrolled.GetHashCode().ToString() ||
                                            itemService.Status == EnumGlobal.ProgramStatus.Eligible.GetHashCode().ToString() ||
                                            itemService.Status == EnumGlobal.ProgramStatus.Suspended.GetHashCode().ToString() ||
                                            itemService.Status == EnumGlobal.ProgramStatus.Terminated.GetHashCode().ToString() ||
                                            itemService.Status == EnumGlobal.ProgramStatus.Not_Eligible.GetHashCode().ToString())
                                        {
                                            programList.Add(item);
                                        }

                                    }
                                }
                            }
                        }

                      // A new ProgramsRoot holding only the filtered programs is shown, and the
                      // return keeps the unfiltered list from being shown as well.
                      programsRoot.Programs = programList;
                        View.ShowInformation(programsRoot);
                        return;
                    }

                    // Pages other than MyProgram get the whole fetched Data, minus the removed
                    // entries.
                    View.ShowInformation(result.Data);
            }
            catch (Exception ex)
            {
                View.ShowLoading(false);
                throw ex;
            }
        }
    }
}
