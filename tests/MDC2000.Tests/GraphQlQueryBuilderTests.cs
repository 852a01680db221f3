using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;
using Lw = Infrastructure.Common.Interfaces.LW;
using Wfm = Infrastructure.Common.Interfaces.WFM;

namespace MDC2000.Tests
{
    public class GraphQlQueryBuilderTests
    {
        private static string Lf(string text) => text.Replace("\r\n", "\n");

        [Fact]
        public void LoneWorkerLoginMutationBuildsAsTheProxySendsIt()
        {
            // As LwProxyService.Login builds it: all token fields, no fcm token, the expected server version.
            var query = new Lw.MutationQueryBuilder()
                .WithLwUserLogin(new Lw.TokenOutputQueryBuilder().WithAllFields(), "op\"1", "pw", null, "2.4")
                .Build(Lw.Formatting.Indented);

            Assert.Equal(
                "mutation {\n" +
                "  lwUserLogin(username: \"op\\\"1\", password: \"pw\", server_version: \"2.4\") {\n" +
                "    user_id\n    token\n    org_id\n    server_version\n" +
                "  }\n" +
                "}", Lf(query));
        }

        [Fact]
        public void MutationWithVariablesNestedObjectAliasAndDirective()
        {
            // As WfmProxyService.AddQuestion builds it: a list variable declared on the operation with its value.
            var options = new Wfm.GraphQlQueryParameter<IEnumerable<string>>("question", "[String!]", new[] { "Yes", "No" });
            var query = new Wfm.MutationQueryBuilder()
                .WithAddQuestion(new Wfm.QuestionTypeQueryBuilder()
                        .WithId()
                        .WithCreatedUser(new Wfm.WfmUserTypeQueryBuilder().WithName("userName", skip: new Wfm.SkipDirective(false))),
                    "Door closed?", Wfm.QuestionEnum.YesNo, true, options)
                .WithParameter(options)
                .Build();

            Assert.Equal(
                "mutation ($question: [String!] = [\"Yes\", \"No\"]) " +
                "{addQuestion(question:\"Door closed?\",is_required:true,questionsType:YES_NO,options:$question) " +
                "{_id createdUser {userName:name @skip(if: false)}}}", query);
        }

        [Fact]
        public void InputObjectGoesInlineWithOnlyItsSetMembersAndSerializesThroughTheConverter()
        {
            var noPttIm = new Lw.NoPttImInputType { MinPttBurstLength = 2, NumberOfRepetitiveAlarms = null };

            var query = new Lw.MutationQueryBuilder()
                .WithUpdateProfile(new Lw.ProfileTypeQueryBuilder().WithId(), "p1", noPttIm: noPttIm)
                .Build();

            Assert.Contains("updateProfile(profile_id:\"p1\",no_ptt_im:{min_ptt_burst_length: 2, number_of_repetitive_alarms: null})", query);
            var json = JsonConvert.SerializeObject(noPttIm, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            Assert.Equal("{\"min_ptt_burst_length\":2}", json);
            Assert.Equal(2, JsonConvert.DeserializeObject<Lw.NoPttImInputType>(json).MinPttBurstLength.Value);
        }
    }
}
