/*
 * Holds two xUnit facts with empty bodies, so running either one reports a pass without checking
 * any stored data.
 */
using Microsoft.EntityFrameworkCore;
using TicketingSolution.Domain;
using Xunit;

namespace TicketingSolution.Persistence.Tests
{
    public class TicketBookingServiceTest
    {
        [Fact]
        public void Should_Save_Ticket_Booking()
        {
        }

        [Fact]
        public void Should_Return_Available_Services()
        {
        }
    }
}
