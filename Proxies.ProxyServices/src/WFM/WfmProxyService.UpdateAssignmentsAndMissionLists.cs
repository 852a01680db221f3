using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using GraphQL;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;


namespace Proxies.ProxyServices.WFM
{
   public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService

   {
      
   

      /// <summary>
      /// Sends an updateMissionAssignment mutation built from the given assignment and returns the
      /// server's copy, or null when the mutation yields no result.
      /// </summary>
      public async Task<IMissionAssignmentType> UpdateMissionAssignment(IMissionAssignmentType updatedMissionAssignment, object missionAssignmentId)
      {
         // The users list is sent as a GraphQL variable of type [String]. It must also be
         // registered through WithParameter below so that the variable is declared in the
         // operation.
         var user = new GraphQlQueryParameter<IEnumerable<string>>("users", "[String]", updatedMissionAssignment.UserId);

         // These stay null when the matching source value is null or prints as empty text.
         string startTime = null;
         string endTime = null;
         string startReminderTime = null;
         string endReminderTime = null;
      if(!string.IsNullOrEmpty(updatedMissionAssignment.StartTime?.ToString())
         && DateTime.TryParse(updatedMissionAssignment.StartTime.ToString(),out var startDateTime))
          {
             
            
           // The "O" round-trip format keeps the parsed Kind. A Utc value ends in "Z", a Local
           // value carries its offset, and an Unspecified value has no zone suffix.
           startTime = startDateTime.ToString("O");
            
            if(updatedMissionAssignment.StartReminderTime != null)
            {
               
               // When the reminder text is not an integer, startReminderTime stays null and no
               // start reminder is sent.
               if(int.TryParse(updatedMissionAssignment.StartReminderTime.ToString(), out int startReminder))
               {
                  // The reminder value is a number of minutes before the start. For example, a
                  // start of 09:00 with a reminder of 15 gives 08:45, and a negative value lands
                  // after the start.
                  var timespan =new TimeSpan(0,startReminder, 0);
                  var subtractedDate = startDateTime.Subtract(timespan);
                  startReminderTime = subtractedDate.ToString("O");
               }
                
            }
                  
         }
       if(!string.IsNullOrEmpty(updatedMissionAssignment.EndTime?.ToString())
          && DateTime.TryParse(updatedMissionAssignment.EndTime.ToString(), out var endDateTime))
          {
             endTime =endDateTime.ToString("O");
             // The end reminder is counted back from the end time, not the start. For example, an
             // end of 17:00 with 30 minutes gives 16:30.
             if(updatedMissionAssignment.EndReminderTime != null && int.TryParse(updatedMissionAssignment.EndReminderTime.ToString(), out int endReminder))
             {
               
                  var timespan =new TimeSpan(0,endReminder, 0);
                  var subtractedDate = endDateTime.Subtract(timespan);
                  endReminderTime = subtractedDate.ToString("O");
              }
          }

         // Only the pattern is copied here, and exception occurrences are added below.
         var recurrenceRule = updatedMissionAssignment.StoredRecurrenceRule == null ? null : new RecurrenceRuleInputType() {
            RecurrencePattern = updatedMissionAssignment.StoredRecurrenceRule.RecurrencePattern
            };
         var exceptions = new List<ExceptionOccurrenceInputType>();
         if(updatedMissionAssignment.StoredRecurrenceRule?.ExceptionOccurrence != null)
         {
            foreach (var exception in updatedMissionAssignment.StoredRecurrenceRule.ExceptionOccurrence)
            {
               // An exception without a replacement assignment is still sent, with only its date
               // and a null assignment.
               MissionAssignmentInputType missionAssignmentInput = null;
            if(exception.MissionAssignment != null){
               missionAssignmentInput = new MissionAssignmentInputType(){

                  StartTime =DateTime.SpecifyKind(DateTime.Parse(exception.MissionAssignment.StartTime.ToString()), DateTimeKind.Utc).ToString("O"),
                  EndTime = DateTime.SpecifyKind(DateTime.Parse(exception.MissionAssignment.EndTime.ToString()), DateTimeKind.Utc).ToString("O"),
                  UserId = new List<string>(updatedMissionAssignment.UserId),
                  MissionId = updatedMissionAssignment.MissionId,
                  Priority = exception.MissionAssignment.Priority
            };

            }             
               

                  exceptions.Add(new ExceptionOccurrenceInputType{

                     ExceptionDate= DateTime.SpecifyKind(DateTime.Parse(exception.ExceptionDate.ToString()), DateTimeKind.Utc).ToString("O"),
                     MissionAssignment = missionAssignmentInput,

                  });
               
            }
            // Exceptions are attached only when a recurrence rule exists. Without a rule, the
            // collected list is not sent.
            if(recurrenceRule != null){
                 recurrenceRule.ExceptionOccurrence = exceptions;
                  }
         }
        

         // mission_update is always sent as false from this method.
         var query = new MutationQueryBuilder().WithUpdateMissionAssignment(new MissionAssignmentTypeQueryBuilder().WithAllFields(),
                                                                            id: missionAssignmentId,
                                                                            missionUpdate: false,
                                                                            userId: user,
                                                                            missionId: updatedMissionAssignment.MissionId,
                                                                            priority: updatedMissionAssignment.Priority,
                                                                            startTime: startTime,
                                                                            endTime: endTime,
                                                                            startReminderTime: startReminderTime,
                                                                            endReminderTime:endReminderTime,
                                                                            isSnooze: updatedMissionAssignment.IsSnooze,
                                                                            storedRecurrenceRule: recurrenceRule,
                                                                            isAllDay:updatedMissionAssignment.IsAllDay
                                                                            ).WithParameter(user);

         // The query is built as indented text with an indent size of 2 before it is sent.
         var result = await DoMutationAsync(query.Build(Formatting.Indented, 2));
         // The null-conditional returns null when DoMutationAsync yields no result.
         return result?.UpdateMissionAssignment;
      }

      /// <summary>
      /// Sends an updateMissionList mutation and requests the list with its missions, ordered
      /// missions and creating user.
      /// </summary>
      public async Task<IMissionListType> UpdateMissionList(IMissionListType input)
      {
        
         // The three list arguments travel as GraphQL variables, and each one must be passed to
         // WithParameter so its declaration appears in the operation. The ids variables are typed
         // [UUID] and the tags variable [String].
         var missionIds = new GraphQlQueryParameter<IEnumerable<object>>("ids", "[UUID]", input.MissionIds);
         // The variable named OrderedMissionIds is bound to the ordered_mission_ids argument below.
         var orderedIdsArg = new GraphQlQueryParameter<IEnumerable<object>>("OrderedMissionIds", "[UUID]", input.OrderedMissionIds);
         var tags = new GraphQlQueryParameter<IEnumerable<string>>("tags", "[String]", input.Tags);
         var query = new MutationQueryBuilder().WithUpdateMissionList(new MissionListTypeQueryBuilder().WithId()
                                                                                                                               .WithName()
                                                                                                                               .WithDescription()
                                                                                                                               .WithOrgId()
                                                                                                                               .WithCreatedAt()
                                                                                                                               .WithUpdatedAt()
                                                                                                                               .WithIsDeleted()
                                                                                                                               .WithMissionIds()
                                                                                                                               .WithTags()
                                                                                                                               .WithMissions(
                                                                                                                                              new MissionTypeQueryBuilder().WithId()
                                                                                                                                                                     .WithName()
                                                                                                                                                                     .WithActivity()
                                                                                                                                                                     .WithCreatedAt()
                                                                                                                                                                     .WithDescription()
                                                                                                                                                                     .WithDuration()
                                                                                                                                                                     .WithStartTime())
                                                                                                                               .WithOrderedMissionIds()
                                                                                                                               .WithOrderedMissions(new OrderedMissionTypeQueryBuilder().WithId()
                                                                                                                                                                                      .WithMissionId()
                                                                                                                                                                                      .WithMinTimes()
                                                                                                                                                                                      .WithMaxTimes()
                                                                                                                                                                                      .WithMissionId()
                                                                                                                                                                                      .WithSerialNumber()
                                                                                                                                                                                      .WithMission(new MissionTypeQueryBuilder().WithId()
                                                                                                                                                                                                                     .WithName()))
                                                                                                                               .WithOrder()
                                                                                                                               .WithCreatedUser(new WfmUserTypeQueryBuilder().WithId().WithName()),

                                                                 id: input.Id,
                                                                 description: input.Description,
                                                                orderedMissionIds: orderedIdsArg,
                                                                 missionIds: missionIds,
                                                                 tags:tags,
                                                                 order: input.Order
                                                                 ).WithParameter(missionIds).WithParameter(orderedIdsArg).WithParameter(tags);

         var result = await DoMutationAsync(query.Build(Formatting.Indented, 2));
        

         // Returns null when the mutation yields no result.
         return result?.UpdateMissionList;
      }
#if false // other version: its displayInTimeline, displayMissionList, name and offset arguments and members are in neither the schema nor IMissionListAssignmentType; the one in WfmProxyService.UpdateListAssignmentsAndOrders.cs is built
      /// <summary>
      /// Sends an updateMissionListAssignment mutation with the users, the time window, the display
      /// settings, the name and the offset, and returns the server's copy.
      /// </summary>
      public async Task<IMissionListAssignmentType> UpdateMissionListAssignment(IMissionListAssignmentType updatedMissionListAssignment)
      {
         // Users are sent as a [String] variable and registered with WithParameter below.
         var users = new GraphQlQueryParameter<IEnumerable<string>>("users", "[String]", updatedMissionListAssignment.Users);

      
         string startTime = null;
         string endTime = null;
      // StartTime is converted to text and then reparsed, so only values whose text
      // DateTime.TryParse accepts keep their time.
      if(!string.IsNullOrEmpty(updatedMissionListAssignment.StartTime.ToString()))
          {
             
            
           DateTime.TryParse(updatedMissionListAssignment.StartTime.ToString(),out var startDateTime);
           // Same round-trip format as the mission assignment, and the Kind from parsing decides
           // the zone suffix.
           startTime = startDateTime.ToString("O");
            
              
                  
         }
       if(!string.IsNullOrEmpty(updatedMissionListAssignment.EndTime.ToString()))
          {
             DateTime.TryParse(updatedMissionListAssignment.EndTime.ToString(), out var endDateTime);
             endTime =endDateTime.ToString("O");
            
          }

        
        

         var query = new MutationQueryBuilder().WithUpdateMissionListAssignment(new MissionListAssignmentTypeQueryBuilder().WithAllFields(),
                                                                            MissionListAssignmentId: updatedMissionListAssignment.MissionListAssignmentId,
                                                                            displayInTimeline: false,
                                                                            users:users,
                                                                            missionListId: updatedMissionListAssignment.MissionListId,
                                                                            startTime: startTime,
                                                                            endTime: endTime,
                                                                            displayMissionList:  updatedMissionListAssignment.DisplayMissionList,
                                                                            name:updatedMissionListAssignment.Name,
                                                                            offset:updatedMissionListAssignment.Offset
                                                                         ).WithParameter(users);

         var result = await DoMutationAsync(query.Build(Formatting.Indented, 2));
         // Returns null when the mutation yields no result.
         return result?.UpdateMissionListAssignment;
      }
#endif




    }

    }
