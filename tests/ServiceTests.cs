/*
 * These tests check the proxy's service members against ports that only queue. Each call must post
 * exactly one operation, which the test takes off its port and inspects: its body, its response
 * port, and for Subscribe its notification port and filters. CreateService and the combined port's
 * metadata are checked the same way.
 */
using System;
using MelreVo.Lib.Proxy;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using W3C.Soap;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// TakeOnly dequeues one item and then requires the port to be empty, so an extra post fails
    /// the test.
    /// </summary>
    static T TakeOnly<T>(Port<T> port)
    {
        Assert.True(port.Test(out T item));
        Assert.False(port.Test(out _));
        return item;
    }

    static void AssertChoiceOf<T>(PortSet<T, Fault> responsePort, Choice choice)
    {
        // The Choice must list the response port's P0 and then its P1, in that order, as the
        // implicit PortSet conversion builds it.
        Assert.Equal(new IPort[] { responsePort.P0, responsePort.P1 }, choice.Ports);
    }

    [Fact]
    public void CreateServicePostsOneCreateWithContractNameAndACopyOfThePartners()
    {
        ConstructorPort constructor = new ConstructorPort();
        PartnerType partner = new PartnerType();
        PartnerType[] partners = { partner };
        // The four overloads cover a name or no name, crossed with partners or null partners.
        var calls = new (DsspResponsePort<CreateResponse> Response, string Service, bool Partners)[]
        {
            (Contract.CreateService(constructor, "melrevo", partners), "melrevo", true),
            (Contract.CreateService(constructor, partners), null, true),
            (Contract.CreateService(constructor, "melrevo", null), "melrevo", false),
            (Contract.CreateService(constructor, (PartnerType[])null), null, false),
        };
        // The caller's array changes after the calls. The check below still expects the partner,
        // so each Create must hold its own copy of the partners.
        partners[0] = null;

        foreach (var call in calls)
        {
            Assert.True(constructor.Test(out Create create));
            Assert.Same(call.Response, create.ResponsePort);
            Assert.Equal(Contract.Identifier, create.Body.Contract);
            Assert.Equal(call.Service, create.Body.Service);
            // Null partners must give a null PartnerList, not an empty one.
            Assert.Equal(call.Partners ? new[] { partner } : null, create.Body.PartnerList);
        }
        // The four calls must post exactly four Creates.
        Assert.False(constructor.Test(out _));
    }

    [Fact]
    public void CombinedPortRecordsItsOperationsUnderTheContract()
    {
        CombinedOperationsPort combined = new CombinedOperationsPort();
        // Single requires exactly one operations port in the metadata.
        DssOperationsPortMetadata metadata = Assert.Single(combined.Metadata);
        Assert.Same(combined.MelreVoLibOperations, metadata.OperationsPort);
        Assert.Equal(Contract.Identifier, metadata.Contract);
        Assert.Equal("MelreVoLibOperations", metadata.Name);
    }

    /// <summary>
    /// These delegates exist because Func cannot express an out parameter.
    /// </summary>
    delegate Choice HandedOut<TOp>(out TOp operation);
    delegate Choice HandedOutWithBody<TBody, TOp>(TBody body, out TOp operation);

    /// <summary>
    /// Each form posts one operation on port whose response port comes back (as a Choice of its ports
    /// where the operation is handed out); a null or missing body is replaced by a fresh one.
    /// </summary>
    static void AssertFourForms<TBody, TReply, TOp>(Port<TOp> port, Func<PortSet<TReply, Fault>> plain,
        Func<TBody, PortSet<TReply, Fault>> withBody, HandedOut<TOp> handedOut, HandedOutWithBody<TBody, TOp> handedOutWithBody)
        where TBody : class, new() where TOp : DsspOperation<TBody, PortSet<TReply, Fault>>
    {
        PortSet<TReply, Fault> reply = plain();
        TOp operation = TakeOnly(port);
        Assert.Same(operation.ResponsePort, reply);
        Assert.NotNull(operation.Body);

        // A null body must be replaced by a fresh one, just as a missing body is.
        reply = withBody(null);
        operation = TakeOnly(port);
        Assert.Same(operation.ResponsePort, reply);
        Assert.NotNull(operation.Body);

        Choice choice = handedOut(out operation);
        Assert.Same(operation, TakeOnly(port));
        AssertChoiceOf(operation.ResponsePort, choice);
        Assert.NotNull(operation.Body);

        TBody body = new TBody();
        choice = handedOutWithBody(body, out operation);
        Assert.Same(operation, TakeOnly(port));
        AssertChoiceOf(operation.ResponsePort, choice);
        // A body the caller supplies is kept by reference, not copied.
        Assert.Same(body, operation.Body);
    }

    [Fact]
    public void LookupDropAndGetPostOneOperationInEachForm()
    {
        MelreVoLibOperations operations = new MelreVoLibOperations();
        // The same method group binds to each overload by delegate type, so one name covers all
        // four forms.
        AssertFourForms<LookupRequestType, LookupResponse, DsspDefaultLookup>(operations.P0, operations.DsspDefaultLookup,
            operations.DsspDefaultLookup, operations.DsspDefaultLookup, operations.DsspDefaultLookup);
        AssertFourForms<DropRequestType, DefaultDropResponseType, DsspDefaultDrop>(operations.P1, operations.DsspDefaultDrop,
            operations.DsspDefaultDrop, operations.DsspDefaultDrop, operations.DsspDefaultDrop);
        AssertFourForms<GetRequestType, MelreVoLibState, Get>(operations.P2, operations.Get,
            operations.Get, operations.Get, operations.Get);
        // P3 is where Subscribe operations go; no other operation may post there.
        Assert.False(operations.P3.Test(out _));
    }

    [Fact]
    public void SubscribeSetsTheNotificationPortAndOneFilterAType()
    {
        MelreVoLibOperations operations = new MelreVoLibOperations();
        Port<object> notifications = new Port<object>();
        // GetTypeFilterDescription gives each type's full name, which gives the expected filter
        // for each type.
        string[] filters = { DsspServiceBase.GetTypeFilterDescription(typeof(Get)), DsspServiceBase.GetTypeFilterDescription(typeof(int)) };

        var reply = operations.Subscribe(notifications, typeof(Get), typeof(int));
        Subscribe subscribe = TakeOnly(operations.P3);
        Assert.Same(subscribe.ResponsePort, reply);
        Assert.Same(notifications, subscribe.NotificationPort);
        Assert.Equal(filters, subscribe.Body.TypeFilter);

        // Null types must give a null TypeFilter rather than an empty array.
        Choice choice = operations.Subscribe(notifications, out subscribe, (Type[])null);
        AssertChoiceOf(subscribe.ResponsePort, choice);
        Assert.Same(subscribe, TakeOnly(operations.P3));
        Assert.Same(notifications, subscribe.NotificationPort);
        Assert.Null(subscribe.Body.TypeFilter);

        reply = operations.Subscribe(null, notifications, typeof(Get), typeof(int));
        subscribe = TakeOnly(operations.P3);
        Assert.Same(subscribe.ResponsePort, reply);
        Assert.Same(notifications, subscribe.NotificationPort);
        Assert.Equal(filters, subscribe.Body.TypeFilter);

        // The caller's body starts with the filter "old".
        SubscribeRequestType body = new SubscribeRequestType { TypeFilter = new[] { "old" } };
        choice = operations.Subscribe(body, notifications, out subscribe, typeof(Get), typeof(int));
        AssertChoiceOf(subscribe.ResponsePort, choice);
        Assert.Same(subscribe, TakeOnly(operations.P3));
        Assert.Same(body, subscribe.Body);
        Assert.Same(notifications, subscribe.NotificationPort);
        // The supplied body's old filter is overwritten in place with the new types' filters.
        Assert.Equal(filters, body.TypeFilter);
    }
}
