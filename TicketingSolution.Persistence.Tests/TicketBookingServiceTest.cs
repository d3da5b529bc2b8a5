/*
 * Checks the booking repository against a fresh SQLite database, deleted and made again before
 * each fact: the seeded tickets, the free tickets of a date, and a stored booking.
 */
using Microsoft.EntityFrameworkCore;
using TicketingSolution.Domain;
using TicketingSolution.Persistence.Repositories;
using Xunit;

namespace TicketingSolution.Persistence.Tests
{
    /// <summary>
    /// Checks the ticket repository and its seeded data against a database that the constructor
    /// drops and recreates. xUnit makes a new instance for each fact, so each fact starts from the
    /// seed alone. Results are read back through a separate context or through the service.
    /// </summary>
    public class TicketBookingServiceTest
    {
        public TicketBookingServiceTest()
        {
            using var context = new TicketingSolutionDbContext();
            // Deleting first means no booking saved by one fact is left over for the next fact.
            context.Database.EnsureDeleted();
            context.Database.EnsureCreated();
        }

        [Fact]
        public void Should_Create_Database_With_Seeded_Tickets()
        {
            using var context = new TicketingSolutionDbContext();
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, context.Tickets.Where(t => !t.IsBooked).Select(t => t.Id).OrderBy(id => id));
        }

        [Fact]
        public void Should_Save_Ticket_Booking()
        {
            var service = new TicketBookingService();
            var ticket = service.GetAvailabeTickets(DateTime.Parse("2023-07-09")).First();
            service.Save(new TicketBooking { BookedTickets = { ticket } });
            // A new context reads from the database, so the check cannot pass on entities only
            // tracked in memory.
            using var context = new TicketingSolutionDbContext();
            // Include fills BookedTickets, and Single also asserts that exactly one booking was
            // stored.
            var booking = context.TicketBookings.Include(b => b.BookedTickets).Single();
            Assert.True(Assert.Single(booking.BookedTickets, t => t.Id == ticket.Id).IsBooked);
            Assert.DoesNotContain(service.GetAvailabeTickets(ticket.AvailabilityDate), t => t.Id == ticket.Id);
        }

        [Fact]
        public void Should_Return_Available_Tickets()
        {
            var service = new TicketBookingService();
            Assert.Equal(new[] { 1, 2 }, service.GetAvailabeTickets(DateTime.Parse("2023-07-08")).Select(t => t.Id).OrderBy(id => id));
            // The same day with a time of day added returns nothing, so the test expects a match
            // on the full date value.
            Assert.Empty(service.GetAvailabeTickets(DateTime.Parse("2023-07-08 10:00")));
        }
    }
}
