/*
 * Contract for a single action that starts a review.
 */
namespace CatGPTApp.Services;

public interface IReviewService
{
    void LaunchReview();
}
